namespace Caldelio
{
    partial class Form_id_0509_fw_0106
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0509_fw_0106));
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 117);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(89, 17);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 130;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Depression";
            this.Chb_PresenceMode_Allowed_Depression.UseVisualStyleBackColor = true;
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 76);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(56, 17);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 130;
            this.Chb_PresenceMode_Allowed_Night.Text = "Night";
            this.Chb_PresenceMode_Allowed_Night.UseVisualStyleBackColor = true;
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.AutoSize = true;
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 34);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(48, 17);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 130;
            this.Chb_PresenceMode_Allowed_Day.Text = "Day";
            this.Chb_PresenceMode_Allowed_Day.UseVisualStyleBackColor = true;
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.Location = new System.Drawing.Point(136, 58);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(46, 35);
            this.pictureBox16.TabIndex = 132;
            this.pictureBox16.TabStop = false;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
            this.pictureBox17.Location = new System.Drawing.Point(95, 59);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(26, 37);
            this.pictureBox17.TabIndex = 131;
            this.pictureBox17.TabStop = false;
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.Location = new System.Drawing.Point(151, 26);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(16, 25);
            this.pictureBox15.TabIndex = 129;
            this.pictureBox15.TabStop = false;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.Location = new System.Drawing.Point(95, 16);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(35, 35);
            this.pictureBox13.TabIndex = 127;
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.Location = new System.Drawing.Point(136, 16);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(46, 35);
            this.pictureBox14.TabIndex = 128;
            this.pictureBox14.TabStop = false;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox12);
            this.tabPage8.Controls.Add(this.groupBox13);
            this.tabPage8.Location = new System.Drawing.Point(4, 4);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(391, 349);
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
            this.groupBox12.Location = new System.Drawing.Point(3, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(191, 144);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Hotel";
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.AutoSize = true;
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 117);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(76, 17);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 133;
            this.Rb_PresenceMode_SET_Economy.TabStop = true;
            this.Rb_PresenceMode_SET_Economy.Text = "Economy";
            this.Rb_PresenceMode_SET_Economy.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.AutoSize = true;
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 74);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(86, 17);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 133;
            this.Rb_PresenceMode_SET_Precomfort.TabStop = true;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.AutoSize = true;
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 34);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(68, 17);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 133;
            this.Rb_PresenceMode_SET_Comfort.TabStop = true;
            this.Rb_PresenceMode_SET_Comfort.Text = "Comfort";
            this.Rb_PresenceMode_SET_Comfort.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(151, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 25);
            this.pictureBox1.TabIndex = 129;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(136, 99);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(46, 35);
            this.pictureBox2.TabIndex = 132;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(136, 56);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(46, 35);
            this.pictureBox3.TabIndex = 132;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(136, 16);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(46, 35);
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
            this.groupBox13.Location = new System.Drawing.Point(200, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(191, 223);
            this.groupBox13.TabIndex = 2;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Residential";
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.AutoSize = true;
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 196);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(54, 17);
            this.Rb_PresenceMode_SET_Party.TabIndex = 139;
            this.Rb_PresenceMode_SET_Party.TabStop = true;
            this.Rb_PresenceMode_SET_Party.Text = "Party";
            this.Rb_PresenceMode_SET_Party.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.AutoSize = true;
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 157);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(51, 17);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 139;
            this.Rb_PresenceMode_SET_Auto.TabStop = true;
            this.Rb_PresenceMode_SET_Auto.Text = "Auto";
            this.Rb_PresenceMode_SET_Auto.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.AutoSize = true;
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 117);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(88, 17);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 139;
            this.Rb_PresenceMode_SET_Depression.TabStop = true;
            this.Rb_PresenceMode_SET_Depression.Text = "Depression";
            this.Rb_PresenceMode_SET_Depression.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.AutoSize = true;
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 76);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(55, 17);
            this.Rb_PresenceMode_SET_Night.TabIndex = 139;
            this.Rb_PresenceMode_SET_Night.TabStop = true;
            this.Rb_PresenceMode_SET_Night.Text = "Night";
            this.Rb_PresenceMode_SET_Night.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.AutoSize = true;
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 34);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(47, 17);
            this.Rb_PresenceMode_SET_Day.TabIndex = 139;
            this.Rb_PresenceMode_SET_Day.TabStop = true;
            this.Rb_PresenceMode_SET_Day.Text = "Day";
            this.Rb_PresenceMode_SET_Day.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(145, 176);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(37, 37);
            this.pictureBox5.TabIndex = 138;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(113, 176);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(26, 37);
            this.pictureBox6.TabIndex = 137;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(72, 178);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(35, 35);
            this.pictureBox7.TabIndex = 136;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(145, 136);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(37, 37);
            this.pictureBox8.TabIndex = 135;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(136, 98);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(46, 35);
            this.pictureBox9.TabIndex = 134;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.Location = new System.Drawing.Point(151, 68);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 25);
            this.pictureBox20.TabIndex = 133;
            this.pictureBox20.TabStop = false;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            this.pictureBox26.Location = new System.Drawing.Point(136, 58);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(46, 35);
            this.pictureBox26.TabIndex = 132;
            this.pictureBox26.TabStop = false;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox27.Image")));
            this.pictureBox27.Location = new System.Drawing.Point(95, 59);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(26, 37);
            this.pictureBox27.TabIndex = 131;
            this.pictureBox27.TabStop = false;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox28.Image")));
            this.pictureBox28.Location = new System.Drawing.Point(151, 26);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(16, 25);
            this.pictureBox28.TabIndex = 129;
            this.pictureBox28.TabStop = false;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            this.pictureBox29.Location = new System.Drawing.Point(95, 16);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(35, 35);
            this.pictureBox29.TabIndex = 127;
            this.pictureBox29.TabStop = false;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox30.Image")));
            this.pictureBox30.Location = new System.Drawing.Point(136, 16);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(46, 35);
            this.pictureBox30.TabIndex = 128;
            this.pictureBox30.TabStop = false;
            // 
            // TbEditModes
            // 
            this.TbEditModes.Controls.Add(this.groupBox27);
            this.TbEditModes.Controls.Add(this.groupBox26);
            this.TbEditModes.Controls.Add(this.groupBox25);
            this.TbEditModes.Controls.Add(this.groupBox24);
            this.TbEditModes.Location = new System.Drawing.Point(4, 40);
            this.TbEditModes.Name = "TbEditModes";
            this.TbEditModes.Size = new System.Drawing.Size(392, 381);
            this.TbEditModes.TabIndex = 12;
            this.TbEditModes.Text = "Edit modes";
            this.TbEditModes.UseVisualStyleBackColor = true;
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
            this.groupBox27.Location = new System.Drawing.Point(11, 55);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(189, 156);
            this.groupBox27.TabIndex = 12;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Super long edit";
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.AutoSize = true;
            this.Chb_EditModes_DayTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(13, 21);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(71, 17);
            this.Chb_EditModes_DayTemp.TabIndex = 1;
            this.Chb_EditModes_DayTemp.Text = "Day temp";
            this.Chb_EditModes_DayTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.AutoSize = true;
            this.Chb_EditModes_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(13, 124);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(49, 17);
            this.Chb_EditModes_Time.TabIndex = 7;
            this.Chb_EditModes_Time.Text = "Time";
            this.Chb_EditModes_Time.UseVisualStyleBackColor = true;
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.AutoSize = true;
            this.Chb_EditModes_NightTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(13, 38);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(77, 17);
            this.Chb_EditModes_NightTemp.TabIndex = 2;
            this.Chb_EditModes_NightTemp.Text = "Night temp";
            this.Chb_EditModes_NightTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.AutoSize = true;
            this.Chb_EditModes_CoolingDepressTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(13, 106);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(127, 17);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 6;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Cooling depress temp";
            this.Chb_EditModes_CoolingDepressTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.AutoSize = true;
            this.Chb_EditModes_DepressTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(13, 55);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(91, 17);
            this.Chb_EditModes_DepressTemp.TabIndex = 3;
            this.Chb_EditModes_DepressTemp.Text = "Depress temp";
            this.Chb_EditModes_DepressTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.AutoSize = true;
            this.Chb_EditModes_CoolingNightTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(13, 89);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(113, 17);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 5;
            this.Chb_EditModes_CoolingNightTemp.Text = "Cooling night temp";
            this.Chb_EditModes_CoolingNightTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.AutoSize = true;
            this.Chb_EditModes_CoolingDayTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(13, 72);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(107, 17);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 4;
            this.Chb_EditModes_CoolingDayTemp.Text = "Cooling day temp";
            this.Chb_EditModes_CoolingDayTemp.UseVisualStyleBackColor = true;
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.groupBox26.Location = new System.Drawing.Point(11, 217);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(189, 47);
            this.groupBox26.TabIndex = 11;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Long edit";
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.AutoSize = true;
            this.Chb_EditModes_TimeProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(13, 19);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(90, 17);
            this.Chb_EditModes_TimeProgram.TabIndex = 8;
            this.Chb_EditModes_TimeProgram.Text = "Time program";
            this.Chb_EditModes_TimeProgram.UseVisualStyleBackColor = true;
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.groupBox25.Controls.Add(this.Chb_EditModes_FanMode);
            this.groupBox25.Location = new System.Drawing.Point(11, 270);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(189, 58);
            this.groupBox25.TabIndex = 10;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Quick/super long edit";
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.AutoSize = true;
            this.Chb_EditModes_PresenceMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(13, 19);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(100, 17);
            this.Chb_EditModes_PresenceMode.TabIndex = 8;
            this.Chb_EditModes_PresenceMode.Text = "Presence mode";
            this.Chb_EditModes_PresenceMode.UseVisualStyleBackColor = true;
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_FanMode
            // 
            this.Chb_EditModes_FanMode.AutoSize = true;
            this.Chb_EditModes_FanMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_FanMode.Location = new System.Drawing.Point(13, 35);
            this.Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.Size = new System.Drawing.Size(73, 17);
            this.Chb_EditModes_FanMode.TabIndex = 7;
            this.Chb_EditModes_FanMode.Text = "Fan mode";
            this.Chb_EditModes_FanMode.UseVisualStyleBackColor = true;
            this.Chb_EditModes_FanMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_FanMode_CheckedChanged);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.groupBox24.Location = new System.Drawing.Point(11, 8);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(189, 41);
            this.groupBox24.TabIndex = 9;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Instant edit";
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.AutoSize = true;
            this.Chb_EditModes_TempCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(13, 15);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(103, 17);
            this.Chb_EditModes_TempCorrection.TabIndex = 0;
            this.Chb_EditModes_TempCorrection.Text = "Temp correction";
            this.Chb_EditModes_TempCorrection.UseVisualStyleBackColor = true;
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.label127);
            this.TpTemperature.Controls.Add(this.label128);
            this.TpTemperature.Controls.Add(this.label129);
            this.TpTemperature.Controls.Add(this.label126);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.TpTemperature.Controls.Add(this.label28);
            this.TpTemperature.Controls.Add(this.label130);
            this.TpTemperature.Controls.Add(this.label19);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.TpTemperature.Controls.Add(this.label125);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.TpTemperature.Controls.Add(this.label27);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.TpTemperature.Controls.Add(this.label124);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.TpTemperature.Controls.Add(this.label12);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.TpTemperature.Controls.Add(this.label37);
            this.TpTemperature.Controls.Add(this.label123);
            this.TpTemperature.Controls.Add(this.label23);
            this.TpTemperature.Controls.Add(this.label34);
            this.TpTemperature.Controls.Add(this.label36);
            this.TpTemperature.Controls.Add(this.label18);
            this.TpTemperature.Controls.Add(this.label22);
            this.TpTemperature.Controls.Add(this.label121);
            this.TpTemperature.Controls.Add(this.label35);
            this.TpTemperature.Controls.Add(this.label122);
            this.TpTemperature.Controls.Add(this.label13);
            this.TpTemperature.Location = new System.Drawing.Point(4, 40);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.Size = new System.Drawing.Size(392, 381);
            this.TpTemperature.TabIndex = 0;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label127.Location = new System.Drawing.Point(6, 254);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(112, 13);
            this.label127.TabIndex = 14;
            this.label127.Text = "Min user settings temp";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label128.Location = new System.Drawing.Point(6, 275);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(115, 13);
            this.label128.TabIndex = 14;
            this.label128.Text = "Max user settings temp";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label129.Location = new System.Drawing.Point(215, 254);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(18, 13);
            this.label129.TabIndex = 16;
            this.label129.Text = "°C";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label126.Location = new System.Drawing.Point(215, 163);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(18, 13);
            this.label126.TabIndex = 16;
            this.label126.Text = "°C";
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(159, 251);
            this.Tb_Temperature_MinUserSettingsTemp.MaxLength = 7;
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 13;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label28.Location = new System.Drawing.Point(215, 86);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(18, 13);
            this.label28.TabIndex = 16;
            this.label28.Text = "°C";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label130.Location = new System.Drawing.Point(215, 275);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(18, 13);
            this.label130.TabIndex = 16;
            this.label130.Text = "°C";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(6, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(102, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "Set temp correction:";
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(159, 272);
            this.Tb_Temperature_MaxUserSettingsTemp.MaxLength = 7;
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 13;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label125.Location = new System.Drawing.Point(215, 142);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(18, 13);
            this.label125.TabIndex = 16;
            this.label125.Text = "°C";
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(159, 41);
            this.Tb_Temperature_SetDayHeatingTemp.MaxLength = 7;
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 13;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label27.Location = new System.Drawing.Point(215, 65);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(18, 13);
            this.label27.TabIndex = 16;
            this.label27.Text = "°C";
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(159, 5);
            this.Tb_Temperature_SetTempCorrection.MaxLength = 7;
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 13;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(159, 118);
            this.Tb_Temperature_SetDayCoolingTemp.MaxLength = 7;
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 13;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(159, 160);
            this.Tb_Temperature_SetDepressionCoolingTemp.MaxLength = 7;
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 13;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(159, 216);
            this.Tb_Temperature_MaxRelativeTempCorrection.MaxLength = 7;
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 13;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(159, 83);
            this.Tb_Temperature_SetDepressionHeatingTemp.MaxLength = 7;
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 13;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(159, 62);
            this.Tb_Temperature_SetNightHeatingTemp.MaxLength = 7;
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 13;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label124.Location = new System.Drawing.Point(6, 163);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(140, 13);
            this.label124.TabIndex = 14;
            this.label124.Text = "Set depression cooling temp";
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(159, 139);
            this.Tb_Temperature_SetNightCoolingTemp.MaxLength = 7;
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 13;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(6, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(141, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Set depression heating temp";
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(159, 195);
            this.Tb_Temperature_MinRelativeTempCorrection.MaxLength = 7;
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(48, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 13;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label37.Location = new System.Drawing.Point(215, 219);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(18, 13);
            this.label37.TabIndex = 16;
            this.label37.Text = "°C";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label123.Location = new System.Drawing.Point(215, 121);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(18, 13);
            this.label123.TabIndex = 16;
            this.label123.Text = "°C";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label23.Location = new System.Drawing.Point(215, 44);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 13);
            this.label23.TabIndex = 16;
            this.label23.Text = "°C";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label34.Location = new System.Drawing.Point(6, 198);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(137, 13);
            this.label34.TabIndex = 14;
            this.label34.Text = "Min relative temp correction";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label36.Location = new System.Drawing.Point(215, 198);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(18, 13);
            this.label36.TabIndex = 16;
            this.label36.Text = "°C";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(6, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(107, 13);
            this.label18.TabIndex = 14;
            this.label18.Text = "Set day heating temp";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(215, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(18, 13);
            this.label22.TabIndex = 16;
            this.label22.Text = "°C";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label121.Location = new System.Drawing.Point(6, 121);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(106, 13);
            this.label121.TabIndex = 14;
            this.label121.Text = "Set day cooling temp";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label35.Location = new System.Drawing.Point(6, 219);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(140, 13);
            this.label35.TabIndex = 14;
            this.label35.Text = "Max relative temp correction";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label122.Location = new System.Drawing.Point(6, 142);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(115, 13);
            this.label122.TabIndex = 14;
            this.label122.Text = "Set night cooling temp ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(6, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(113, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "Set night heating temp";
            // 
            // TpInputs
            // 
            this.TpInputs.Controls.Add(this.LbDI2Count);
            this.TpInputs.Controls.Add(this.PanelLatchDI2);
            this.TpInputs.Controls.Add(this.PanelLatchDI1);
            this.TpInputs.Controls.Add(this.PanelDI2);
            this.TpInputs.Controls.Add(this.PanelDI1);
            this.TpInputs.Location = new System.Drawing.Point(4, 40);
            this.TpInputs.Name = "TpInputs";
            this.TpInputs.Size = new System.Drawing.Size(392, 381);
            this.TpInputs.TabIndex = 11;
            this.TpInputs.Text = "Inputs";
            this.TpInputs.UseVisualStyleBackColor = true;
            // 
            // LbDI2Count
            // 
            this.LbDI2Count.AutoSize = true;
            this.LbDI2Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbDI2Count.Location = new System.Drawing.Point(380, 183);
            this.LbDI2Count.Name = "LbDI2Count";
            this.LbDI2Count.Size = new System.Drawing.Size(0, 13);
            this.LbDI2Count.TabIndex = 68;
            this.toolTip1.SetToolTip(this.LbDI2Count, "DI2 counter");
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Controls.Add(this.BtLatchDI2);
            this.PanelLatchDI2.Controls.Add(this.LbLatchStateDI2);
            this.PanelLatchDI2.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.PanelLatchDI2.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.PanelLatchDI2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLatchDI2.Location = new System.Drawing.Point(0, 69);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(392, 23);
            this.PanelLatchDI2.TabIndex = 63;
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.BackColor = System.Drawing.Color.Transparent;
            this.BtLatchDI2.Enabled = false;
            this.BtLatchDI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtLatchDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI2.Location = new System.Drawing.Point(6, 1);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(56, 21);
            this.BtLatchDI2.TabIndex = 70;
            this.BtLatchDI2.Text = "L DI2";
            this.BtLatchDI2.UseVisualStyleBackColor = true;
            // 
            // LbLatchStateDI2
            // 
            this.LbLatchStateDI2.AutoSize = true;
            this.LbLatchStateDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbLatchStateDI2.Location = new System.Drawing.Point(211, 5);
            this.LbLatchStateDI2.Name = "LbLatchStateDI2";
            this.LbLatchStateDI2.Size = new System.Drawing.Size(63, 13);
            this.LbLatchStateDI2.TabIndex = 69;
            this.LbLatchStateDI2.Text = "Latch state:";
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Digital_LatchStateDI2Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(293, 1);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(68, 21);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 68;
            this.Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(70, 1);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(68, 21);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 71;
            this.Bt_Digital_LatchDI2Clear.Text = "Clear latch";
            this.Bt_Digital_LatchDI2Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Digital_LatchDI2Clear.UseVisualStyleBackColor = true;
            this.Bt_Digital_LatchDI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Controls.Add(this.LbDI1Count);
            this.PanelLatchDI1.Controls.Add(this.BtLatchDI1);
            this.PanelLatchDI1.Controls.Add(this.LbLatchStateDI1);
            this.PanelLatchDI1.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.PanelLatchDI1.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.PanelLatchDI1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelLatchDI1.Location = new System.Drawing.Point(0, 46);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(392, 23);
            this.PanelLatchDI1.TabIndex = 62;
            // 
            // LbDI1Count
            // 
            this.LbDI1Count.AutoSize = true;
            this.LbDI1Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbDI1Count.Location = new System.Drawing.Point(384, 7);
            this.LbDI1Count.Name = "LbDI1Count";
            this.LbDI1Count.Size = new System.Drawing.Size(0, 13);
            this.LbDI1Count.TabIndex = 45;
            this.toolTip1.SetToolTip(this.LbDI1Count, "DI1 counter");
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.BackColor = System.Drawing.Color.Transparent;
            this.BtLatchDI1.Enabled = false;
            this.BtLatchDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtLatchDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI1.Location = new System.Drawing.Point(6, 1);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(56, 21);
            this.BtLatchDI1.TabIndex = 34;
            this.BtLatchDI1.Text = "L DI1";
            this.BtLatchDI1.UseVisualStyleBackColor = true;
            // 
            // LbLatchStateDI1
            // 
            this.LbLatchStateDI1.AutoSize = true;
            this.LbLatchStateDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbLatchStateDI1.Location = new System.Drawing.Point(211, 5);
            this.LbLatchStateDI1.Name = "LbLatchStateDI1";
            this.LbLatchStateDI1.Size = new System.Drawing.Size(63, 13);
            this.LbLatchStateDI1.TabIndex = 39;
            this.LbLatchStateDI1.Text = "Latch state:";
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Digital_LatchStateDI1Enabled.FormattingEnabled = true;
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(293, 1);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(68, 21);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 36;
            this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(70, 1);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(68, 21);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 40;
            this.Bt_Digital_LatchDI1Clear.Text = "Clear latch";
            this.Bt_Digital_LatchDI1Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Digital_LatchDI1Clear.UseVisualStyleBackColor = true;
        }
    }
}
