using System;
using System.Windows.Forms;
namespace Caldelio {
    public partial class Form_id_F012_fw_0112 : Form {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F012_fw_0112));
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(169, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 162;
            this.label1.Text = "K";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(12, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 163;
            this.label11.Text = "I const";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(12, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 158;
            this.label8.Text = "P band";
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(78, 179);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.ReadOnly = true;
            this.TbActMode.Size = new System.Drawing.Size(68, 20);
            this.TbActMode.TabIndex = 0;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 500;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.PbMinSize);
            this.groupBox11.Controls.Add(this.PbMaxSize);
            this.groupBox11.Controls.Add(this.label56);
            this.groupBox11.Controls.Add(this.label58);
            this.groupBox11.Controls.Add(this.TbSynchronizeSeconds);
            this.groupBox11.Controls.Add(this.TbSynchronizeMinute);
            this.groupBox11.Controls.Add(this.TbSynchronizeHour);
            this.groupBox11.Controls.Add(this.ChbSynchronizePCTime);
            this.groupBox11.Controls.Add(this.CbSynchronizeDay);
            this.groupBox11.Controls.Add(this.TbSynchronizeYear);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Controls.Add(this.TbSynchronizeMonth);
            this.groupBox11.Controls.Add(this.TbSynchronizeDaynumber);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.Tb_RTC_Date);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.Tb_RTC_Day);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.Tb_RTC_Time);
            this.groupBox11.Controls.Add(this.BtSynchronize);
            this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox11.Location = new System.Drawing.Point(159, 224);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(150, 228);
            this.groupBox11.TabIndex = 4;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "RTC";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 205);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 59;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 205);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 58;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(107, 102);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(11, 13);
            this.label56.TabIndex = 40;
            this.label56.Text = ":";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(65, 102);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(11, 13);
            this.label58.TabIndex = 41;
            this.label58.Text = ":";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(121, 99);
            this.TbSynchronizeSeconds.MaxLength = 2;
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(24, 20);
            this.TbSynchronizeSeconds.TabIndex = 35;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(77, 99);
            this.TbSynchronizeMinute.MaxLength = 2;
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(24, 20);
            this.TbSynchronizeMinute.TabIndex = 34;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(38, 99);
            this.TbSynchronizeHour.MaxLength = 2;
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(24, 20);
            this.TbSynchronizeHour.TabIndex = 33;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.AutoSize = true;
            this.ChbSynchronizePCTime.Checked = true;
            this.ChbSynchronizePCTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbSynchronizePCTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(5, 80);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(66, 17);
            this.ChbSynchronizePCTime.TabIndex = 32;
            this.ChbSynchronizePCTime.Text = "PC Time";
            this.ChbSynchronizePCTime.UseVisualStyleBackColor = true;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.FormattingEnabled = true;
            this.CbSynchronizeDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.CbSynchronizeDay.Location = new System.Drawing.Point(38, 120);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(107, 21);
            this.CbSynchronizeDay.TabIndex = 36;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(98, 142);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(47, 20);
            this.TbSynchronizeYear.TabIndex = 39;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label53.Location = new System.Drawing.Point(2, 145);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(33, 13);
            this.label53.TabIndex = 0;
            this.label53.Text = "Date:";
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(68, 142);
            this.TbSynchronizeMonth.MaxLength = 2;
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(24, 20);
            this.TbSynchronizeMonth.TabIndex = 38;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(38, 142);
            this.TbSynchronizeDaynumber.MaxLength = 2;
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(24, 20);
            this.TbSynchronizeDaynumber.TabIndex = 37;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label52.Location = new System.Drawing.Point(2, 60);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(33, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Date:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label50.Location = new System.Drawing.Point(3, 123);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(29, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "Day:";
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(38, 57);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.ReadOnly = true;
            this.Tb_RTC_Date.Size = new System.Drawing.Size(106, 20);
            this.Tb_RTC_Date.TabIndex = 0;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label54.Location = new System.Drawing.Point(2, 39);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(29, 13);
            this.label54.TabIndex = 0;
            this.label54.Text = "Day:";
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(38, 36);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.ReadOnly = true;
            this.Tb_RTC_Day.Size = new System.Drawing.Size(106, 20);
            this.Tb_RTC_Day.TabIndex = 0;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label49.Location = new System.Drawing.Point(2, 102);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(33, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Time:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label55.Location = new System.Drawing.Point(2, 18);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(33, 13);
            this.label55.TabIndex = 0;
            this.label55.Text = "Time:";
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(38, 15);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.ReadOnly = true;
            this.Tb_RTC_Time.Size = new System.Drawing.Size(106, 20);
            this.Tb_RTC_Time.TabIndex = 0;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.BackColor = System.Drawing.SystemColors.Control;
            this.BtSynchronize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtSynchronize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.BtSynchronize.Image = ((System.Drawing.Image)(resources.GetObject("BtSynchronize.Image")));
            this.BtSynchronize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtSynchronize.Location = new System.Drawing.Point(5, 165);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(140, 23);
            this.BtSynchronize.TabIndex = 40;
            this.BtSynchronize.Text = "Synchronize";
            this.BtSynchronize.UseVisualStyleBackColor = false;
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(78, 200);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.ReadOnly = true;
            this.TbSetTempCorr.Size = new System.Drawing.Size(68, 20);
            this.TbSetTempCorr.TabIndex = 0;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(78, 158);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.ReadOnly = true;
            this.TbOutsideTemp.Size = new System.Drawing.Size(68, 20);
            this.TbOutsideTemp.TabIndex = 24;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // GbDigitalInputs
            // 
            this.GbDigitalInputs.Controls.Add(this.btdi1);
            this.GbDigitalInputs.Controls.Add(this.label45);
            this.GbDigitalInputs.Controls.Add(this.label44);
            this.GbDigitalInputs.Controls.Add(this.btdi2);
            this.GbDigitalInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbDigitalInputs.Location = new System.Drawing.Point(159, 27);
            this.GbDigitalInputs.Name = "GbDigitalInputs";
            this.GbDigitalInputs.Size = new System.Drawing.Size(150, 63);
            this.GbDigitalInputs.TabIndex = 1;
            this.GbDigitalInputs.TabStop = false;
            this.GbDigitalInputs.Text = "Digital inputs logical";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label45.Location = new System.Drawing.Point(6, 19);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(55, 13);
            this.label45.TabIndex = 66;
            this.label45.Text = "Presence:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label44.Location = new System.Drawing.Point(6, 40);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(49, 13);
            this.label44.TabIndex = 64;
            this.label44.Text = "Window:";
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Controls.Add(this.btoutheat);
            this.GbDigitalOutputs.Controls.Add(this.label43);
            this.GbDigitalOutputs.Controls.Add(this.btoutfan1);
            this.GbDigitalOutputs.Controls.Add(this.label39);
            this.GbDigitalOutputs.Controls.Add(this.btoutfan2);
            this.GbDigitalOutputs.Controls.Add(this.label42);
            this.GbDigitalOutputs.Controls.Add(this.btoutfan3);
            this.GbDigitalOutputs.Controls.Add(this.label40);
            this.GbDigitalOutputs.Controls.Add(this.btoutcool);
            this.GbDigitalOutputs.Controls.Add(this.label41);
            this.GbDigitalOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbDigitalOutputs.Location = new System.Drawing.Point(159, 92);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(150, 129);
            this.GbDigitalOutputs.TabIndex = 2;
            this.GbDigitalOutputs.TabStop = false;
            this.GbDigitalOutputs.Text = "Digital outputs";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label43.Location = new System.Drawing.Point(6, 16);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(33, 13);
            this.label43.TabIndex = 66;
            this.label43.Text = "Heat:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label39.Location = new System.Drawing.Point(6, 37);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(31, 13);
            this.label39.TabIndex = 64;
            this.label39.Text = "Cool:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label42.Location = new System.Drawing.Point(6, 57);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(34, 13);
            this.label42.TabIndex = 67;
            this.label42.Text = "Fan1:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label40.Location = new System.Drawing.Point(6, 100);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(34, 13);
            this.label40.TabIndex = 70;
            this.label40.Text = "Fan3:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label41.Location = new System.Drawing.Point(6, 78);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(34, 13);
            this.label41.TabIndex = 65;
            this.label41.Text = "Fan2:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(728, 24);
            this.menuStrip1.TabIndex = 117;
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
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
            this.sWResetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
            this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
            this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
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
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("timeScheduleToolStripMenuItem.Image")));
            this.timeScheduleToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.timeScheduleToolStripMenuItem.Text = "Time schedule";
            this.timeScheduleToolStripMenuItem.Click += new System.EventHandler(this.timeScheduleToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING,
            this.toolStripProgressBar1,
            this.PictureEepromWrite});
            this.statusStrip1.Location = new System.Drawing.Point(0, 580);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(728, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 118;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(44, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusCOMMISSIONING.Image")));
            this.toolStripStatusCOMMISSIONING.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Size = new System.Drawing.Size(111, 20);
            this.toolStripStatusCOMMISSIONING.Text = "Commissioning";
            this.toolStripStatusCOMMISSIONING.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 137;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Image = ((System.Drawing.Image)(resources.GetObject("PictureEepromWrite.Image")));
            this.PictureEepromWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(20, 20);
            this.PictureEepromWrite.ToolTipText = "Eeprom writes";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 453);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(712, 119);
            this.GbInitialization.TabIndex = 119;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(569, 90);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(137, 23);
            this.BtInitialization.TabIndex = 48;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInitialization.Location = new System.Drawing.Point(5, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(558, 94);
            this.TbInitialization.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(6, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 69;
            this.label6.Text = "Outside temp:";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label24.Location = new System.Drawing.Point(6, 119);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(58, 13);
            this.label24.TabIndex = 68;
            this.label24.Text = "Setp. cool:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.Location = new System.Drawing.Point(6, 139);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(55, 13);
            this.label25.TabIndex = 71;
            this.label25.Text = "Act. temp:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label30.Location = new System.Drawing.Point(6, 98);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 13);
            this.label30.TabIndex = 70;
            this.label30.Text = "Setpt. heat:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label31.Location = new System.Drawing.Point(6, 76);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 65;
            this.label31.Text = "Com. state:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(6, 35);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(51, 13);
            this.LbAnalogInput2.TabIndex = 64;
            this.LbAnalogInput2.Text = "PID cool:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label32.Location = new System.Drawing.Point(6, 55);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 13);
            this.label32.TabIndex = 67;
            this.label32.Text = "Fan speed:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(6, 14);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(52, 13);
            this.LbAnalogInput1.TabIndex = 66;
            this.LbAnalogInput1.Text = "PID heat:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label33.Location = new System.Drawing.Point(6, 182);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(58, 13);
            this.label33.TabIndex = 71;
            this.label33.Text = "Act. mode:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label38.Location = new System.Drawing.Point(6, 203);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(73, 13);
            this.label38.TabIndex = 69;
            this.label38.Text = "Set temp corr:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TbActTemp);
            this.groupBox2.Controls.Add(this.TbFanspeed);
            this.groupBox2.Controls.Add(this.TbUCcommstate);
            this.groupBox2.Controls.Add(this.TbPIDHeat);
            this.groupBox2.Controls.Add(this.TbActMode);
            this.groupBox2.Controls.Add(this.TbOutsideTemp);
            this.groupBox2.Controls.Add(this.TbSetptHeat);
            this.groupBox2.Controls.Add(this.TbSetptCool);
            this.groupBox2.Controls.Add(this.TbPIDCool);
            this.groupBox2.Controls.Add(this.TbSetTempCorr);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.LbAnalogInput1);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.LbAnalogInput2);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Location = new System.Drawing.Point(3, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 228);
            this.groupBox2.TabIndex = 120;
            this.groupBox2.TabStop = false;
            // 
            // Form_id_0506_fw_0112
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 605);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbDigitalOutputs);
            this.Controls.Add(this.GbDigitalInputs);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.GbInitialization);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 490);
            this.Name = "Form_id_0506_fw_0112";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FC010";
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.TpPresenceMode.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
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
            this.TbEditModes.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.TpTemperature.ResumeLayout(false);
            this.TpTemperature.PerformLayout();
            this.TpInputs.ResumeLayout(false);
            this.TpInputs.PerformLayout();
            this.PanelLatchDI2.ResumeLayout(false);
            this.PanelLatchDI2.PerformLayout();
            this.PanelLatchDI1.ResumeLayout(false);
            this.PanelLatchDI1.PerformLayout();
            this.PanelDI2.ResumeLayout(false);
            this.PanelDI1.ResumeLayout(false);
            this.TpOutputs.ResumeLayout(false);
            this.TpOutputs.PerformLayout();
            this.TpSerialPortsSettings.ResumeLayout(false);
            this.TpSerialPortsSettings.PerformLayout();
            this.TpFanMode.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            this.TpSetStates.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GbControllerSettingsInputLevel.ResumeLayout(false);
            this.GbControllerSettingsInputLevel.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GbControllerSettingsShowMode.ResumeLayout(false);
            this.GbControllerSettingsShowMode.PerformLayout();
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.PerformLayout();
            this.GbControllerSettingsSlave.ResumeLayout(false);
            this.GbControllerSettingsSlave.PerformLayout();
            this.GbControllerSettingsAutoResetFan.ResumeLayout(false);
            this.GbControllerSettingsAutoResetFan.PerformLayout();
            this.ValvePolarityFC010.ResumeLayout(false);
            this.ValvePolarityFC010.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbValveExcerciseFC.ResumeLayout(false);
            this.GbValveExcerciseFC.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GbControllerSettingsStopFanWhenHeating.ResumeLayout(false);
            this.GbControllerSettingsStopFanWhenHeating.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.TpSetValues.ResumeLayout(false);
            this.TpSetValues.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbDigitalInputs.ResumeLayout(false);
            this.GbDigitalInputs.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            this.GbDigitalOutputs.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
