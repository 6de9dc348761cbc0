using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
public partial class FormFC013_fw_0104 : Form {	
		#region Initialization

		/// <summary>
		/// Picture box images load from form resources keyed as "&lt;control name&gt;.Image".
		/// </summary>
		private void InitializeComponentPart2()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFC013_fw_0104));
			pictureBox16.TabIndex = 132;
			pictureBox16.TabStop = false;
			// 
			// pictureBox17
			// 
			pictureBox17.Image = ((Image)(resources.GetObject("pictureBox17.Image")));
			pictureBox17.Location = new Point(95, 59);
			pictureBox17.Name = "pictureBox17";
			pictureBox17.Size = new Size(26, 37);
			pictureBox17.TabIndex = 131;
			pictureBox17.TabStop = false;
			// 
			// pictureBox15
			// 
			pictureBox15.Image = ((Image)(resources.GetObject("pictureBox15.Image")));
			pictureBox15.Location = new Point(151, 26);
			pictureBox15.Name = "pictureBox15";
			pictureBox15.Size = new Size(16, 25);
			pictureBox15.TabIndex = 129;
			pictureBox15.TabStop = false;
			// 
			// pictureBox13
			// 
			pictureBox13.Image = ((Image)(resources.GetObject("pictureBox13.Image")));
			pictureBox13.Location = new Point(95, 16);
			pictureBox13.Name = "pictureBox13";
			pictureBox13.Size = new Size(35, 35);
			pictureBox13.TabIndex = 127;
			pictureBox13.TabStop = false;

			// 
			// pictureBox14
			// 
			pictureBox14.Image = ((Image)(resources.GetObject("pictureBox14.Image")));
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
			tabPage8.Size = new Size(391, 349);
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
			Rb_PresenceMode_SET_Economy.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Economy_CheckedChanged);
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
			Rb_PresenceMode_SET_Precomfort.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Precomfort_CheckedChanged);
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
			Rb_PresenceMode_SET_Comfort.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Comfort_CheckedChanged);

			// 
			// pictureBox1
			// 
			pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
			pictureBox1.Location = new Point(151, 27);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(16, 25);
			pictureBox1.TabIndex = 129;
			pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
			pictureBox2.Location = new Point(136, 99);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new Size(46, 35);
			pictureBox2.TabIndex = 132;
			pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
			pictureBox3.Location = new Point(136, 56);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new Size(46, 35);
			pictureBox3.TabIndex = 132;
			pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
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
			Rb_PresenceMode_SET_Party.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Party_CheckedChanged);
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
			Rb_PresenceMode_SET_Auto.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Auto_CheckedChanged);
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
			Rb_PresenceMode_SET_Depression.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Depression_CheckedChanged);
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
			Rb_PresenceMode_SET_Night.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Night_CheckedChanged);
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
			Rb_PresenceMode_SET_Day.CheckedChanged += new EventHandler(Rb_PresenceMode_SET_Day_CheckedChanged);

			// 
			// pictureBox5
			// 
			pictureBox5.Image = ((Image)(resources.GetObject("pictureBox5.Image")));
			pictureBox5.Location = new Point(145, 176);
			pictureBox5.Name = "pictureBox5";
			pictureBox5.Size = new Size(37, 37);
			pictureBox5.TabIndex = 138;
			pictureBox5.TabStop = false;
			// 
			// pictureBox6
			// 
			pictureBox6.Image = ((Image)(resources.GetObject("pictureBox6.Image")));
			pictureBox6.Location = new Point(113, 176);
			pictureBox6.Name = "pictureBox6";
			pictureBox6.Size = new Size(26, 37);
			pictureBox6.TabIndex = 137;
			pictureBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			pictureBox7.Image = ((Image)(resources.GetObject("pictureBox7.Image")));
			pictureBox7.Location = new Point(72, 178);
			pictureBox7.Name = "pictureBox7";
			pictureBox7.Size = new Size(35, 35);
			pictureBox7.TabIndex = 136;
			pictureBox7.TabStop = false;
			// 
			// pictureBox8
			// 
			pictureBox8.Image = ((Image)(resources.GetObject("pictureBox8.Image")));
			pictureBox8.Location = new Point(145, 136);
			pictureBox8.Name = "pictureBox8";
			pictureBox8.Size = new Size(37, 37);
			pictureBox8.TabIndex = 135;
			pictureBox8.TabStop = false;
			// 
			// pictureBox9
			// 
			pictureBox9.Image = ((Image)(resources.GetObject("pictureBox9.Image")));
			pictureBox9.Location = new Point(136, 98);
			pictureBox9.Name = "pictureBox9";
			pictureBox9.Size = new Size(46, 35);
			pictureBox9.TabIndex = 134;
			pictureBox9.TabStop = false;
			// 
			// pictureBox20
			// 
			pictureBox20.Image = ((Image)(resources.GetObject("pictureBox20.Image")));
			pictureBox20.Location = new Point(151, 68);
			pictureBox20.Name = "pictureBox20";
			pictureBox20.Size = new Size(16, 25);
			pictureBox20.TabIndex = 133;
			pictureBox20.TabStop = false;
			// 
			// pictureBox26
			// 
			pictureBox26.Image = ((Image)(resources.GetObject("pictureBox26.Image")));
			pictureBox26.Location = new Point(136, 58);
			pictureBox26.Name = "pictureBox26";
			pictureBox26.Size = new Size(46, 35);
			pictureBox26.TabIndex = 132;
			pictureBox26.TabStop = false;
			// 
			// pictureBox27
			// 
			pictureBox27.Image = ((Image)(resources.GetObject("pictureBox27.Image")));
			pictureBox27.Location = new Point(95, 59);
			pictureBox27.Name = "pictureBox27";
			pictureBox27.Size = new Size(26, 37);
			pictureBox27.TabIndex = 131;
			pictureBox27.TabStop = false;
			// 
			// pictureBox28
			// 
			pictureBox28.Image = ((Image)(resources.GetObject("pictureBox28.Image")));
			pictureBox28.Location = new Point(151, 26);
			pictureBox28.Name = "pictureBox28";
			pictureBox28.Size = new Size(16, 25);
			pictureBox28.TabIndex = 129;
			pictureBox28.TabStop = false;
			// 
			// pictureBox29
			// 
			pictureBox29.Image = ((Image)(resources.GetObject("pictureBox29.Image")));
			pictureBox29.Location = new Point(95, 16);
			pictureBox29.Name = "pictureBox29";
			pictureBox29.Size = new Size(35, 35);
			pictureBox29.TabIndex = 127;
			pictureBox29.TabStop = false;
			// 
			// pictureBox30
			// 
			pictureBox30.Image = ((Image)(resources.GetObject("pictureBox30.Image")));
			pictureBox30.Location = new Point(136, 16);
			pictureBox30.Name = "pictureBox30";
			pictureBox30.Size = new Size(46, 35);
			pictureBox30.TabIndex = 128;
			pictureBox30.TabStop = false;
			// 
			// TbEditModes
			// 
			TbEditModes.Controls.Add(groupBox27);
			TbEditModes.Controls.Add(groupBox26);
			TbEditModes.Controls.Add(groupBox25);
			TbEditModes.Controls.Add(groupBox24);
			TbEditModes.Location = new Point(4, 40);
			TbEditModes.Name = "TbEditModes";
			TbEditModes.Size = new Size(392, 381);
			TbEditModes.TabIndex = 12;
			TbEditModes.Text = "Edit modes";
			TbEditModes.UseVisualStyleBackColor = true;
			// 
			// groupBox27
			// 
			groupBox27.Controls.Add(Chb_EditModes_DayTemp);
			groupBox27.Controls.Add(Chb_EditModes_Time);
			groupBox27.Controls.Add(Chb_EditModes_NightTemp);
			groupBox27.Controls.Add(Chb_EditModes_CoolingDepressTemp);
			groupBox27.Controls.Add(Chb_EditModes_DepressTemp);
			groupBox27.Controls.Add(Chb_EditModes_CoolingNightTemp);
			groupBox27.Controls.Add(Chb_EditModes_CoolingDayTemp);
			groupBox27.Location = new Point(11, 55);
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
			Chb_EditModes_DayTemp.CheckedChanged += new EventHandler(Chb_EditModes_DayTemp_CheckedChanged);
			// 
			// Chb_EditModes_Time
			// 
			Chb_EditModes_Time.AutoSize = true;
			Chb_EditModes_Time.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Chb_EditModes_Time.Location = new Point(13, 124);
			Chb_EditModes_Time.Name = "Chb_EditModes_Time";
			Chb_EditModes_Time.Size = new Size(49, 17);
			Chb_EditModes_Time.TabIndex = 7;
			Chb_EditModes_Time.Text = "Time";
			Chb_EditModes_Time.UseVisualStyleBackColor = true;
			Chb_EditModes_Time.CheckedChanged += new EventHandler(Chb_EditModes_Time_CheckedChanged);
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
			Chb_EditModes_NightTemp.CheckedChanged += new EventHandler(Chb_EditModes_NightTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingDepressTemp
			// 
			Chb_EditModes_CoolingDepressTemp.AutoSize = true;
			Chb_EditModes_CoolingDepressTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Chb_EditModes_CoolingDepressTemp.Location = new Point(13, 106);
			Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
			Chb_EditModes_CoolingDepressTemp.Size = new Size(127, 17);
			Chb_EditModes_CoolingDepressTemp.TabIndex = 6;
			Chb_EditModes_CoolingDepressTemp.Text = "Cooling depress temp";
			Chb_EditModes_CoolingDepressTemp.UseVisualStyleBackColor = true;
			Chb_EditModes_CoolingDepressTemp.CheckedChanged += new EventHandler(Chb_EditModes_CoolingDepressTemp_CheckedChanged);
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
			Chb_EditModes_DepressTemp.CheckedChanged += new EventHandler(Chb_EditModes_DepressTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingNightTemp
			// 
			Chb_EditModes_CoolingNightTemp.AutoSize = true;
			Chb_EditModes_CoolingNightTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Chb_EditModes_CoolingNightTemp.Location = new Point(13, 89);
			Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
			Chb_EditModes_CoolingNightTemp.Size = new Size(113, 17);
			Chb_EditModes_CoolingNightTemp.TabIndex = 5;
			Chb_EditModes_CoolingNightTemp.Text = "Cooling night temp";
			Chb_EditModes_CoolingNightTemp.UseVisualStyleBackColor = true;
			Chb_EditModes_CoolingNightTemp.CheckedChanged += new EventHandler(Chb_EditModes_CoolingNightTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingDayTemp
			// 
			Chb_EditModes_CoolingDayTemp.AutoSize = true;
			Chb_EditModes_CoolingDayTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Chb_EditModes_CoolingDayTemp.Location = new Point(13, 72);
			Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
			Chb_EditModes_CoolingDayTemp.Size = new Size(107, 17);
			Chb_EditModes_CoolingDayTemp.TabIndex = 4;
			Chb_EditModes_CoolingDayTemp.Text = "Cooling day temp";
			Chb_EditModes_CoolingDayTemp.UseVisualStyleBackColor = true;
			Chb_EditModes_CoolingDayTemp.CheckedChanged += new EventHandler(Chb_EditModes_CoolingDayTemp_CheckedChanged);
			// 
			// groupBox26
			// 
			groupBox26.Controls.Add(Chb_EditModes_TimeProgram);
			groupBox26.Location = new Point(11, 217);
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
			Chb_EditModes_TimeProgram.CheckedChanged += new EventHandler(Chb_EditModes_TimeProgram_CheckedChanged);
			// 
			// groupBox25
			// 
			groupBox25.Controls.Add(Chb_EditModes_PresenceMode);
			groupBox25.Controls.Add(Chb_EditModes_FanMode);
			groupBox25.Location = new Point(11, 270);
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
			Chb_EditModes_PresenceMode.CheckedChanged += new EventHandler(Chb_EditModes_PresenceMode_CheckedChanged);
			// 
			// Chb_EditModes_FanMode
			// 
			Chb_EditModes_FanMode.AutoSize = true;
			Chb_EditModes_FanMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Chb_EditModes_FanMode.Location = new Point(13, 35);
			Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
			Chb_EditModes_FanMode.Size = new Size(73, 17);
			Chb_EditModes_FanMode.TabIndex = 7;
			Chb_EditModes_FanMode.Text = "Fan mode";
			Chb_EditModes_FanMode.UseVisualStyleBackColor = true;
			Chb_EditModes_FanMode.CheckedChanged += new EventHandler(Chb_EditModes_FanMode_CheckedChanged);
			// 
			// groupBox24
			// 
			groupBox24.Controls.Add(Chb_EditModes_TempCorrection);
			groupBox24.Location = new Point(11, 8);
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
			Chb_EditModes_TempCorrection.CheckedChanged += new EventHandler(Chb_EditModes_TempCorrection_CheckedChanged);
			//
			// TpTemperature
			// 
			TpTemperature.Controls.Add(label127);
			TpTemperature.Controls.Add(label128);
			TpTemperature.Controls.Add(label129);
			TpTemperature.Controls.Add(label126);
			TpTemperature.Controls.Add(Tb_Temperature_MinUserSettingsTemp);
			TpTemperature.Controls.Add(label28);
			TpTemperature.Controls.Add(label130);
			TpTemperature.Controls.Add(label19);
			TpTemperature.Controls.Add(Tb_Temperature_MaxUserSettingsTemp);
			TpTemperature.Controls.Add(label125);
			TpTemperature.Controls.Add(Tb_Temperature_SetDayHeatingTemp);
			TpTemperature.Controls.Add(label27);
			TpTemperature.Controls.Add(Tb_Temperature_SetTempCorrection);
			TpTemperature.Controls.Add(Tb_Temperature_SetDayCoolingTemp);
			TpTemperature.Controls.Add(Tb_Temperature_SetDepressionCoolingTemp);
			TpTemperature.Controls.Add(Tb_Temperature_MaxRelativeTempCorrection);
			TpTemperature.Controls.Add(Tb_Temperature_SetDepressionHeatingTemp);
			TpTemperature.Controls.Add(Tb_Temperature_SetNightHeatingTemp);
			TpTemperature.Controls.Add(label124);
			TpTemperature.Controls.Add(Tb_Temperature_SetNightCoolingTemp);
			TpTemperature.Controls.Add(label12);
			TpTemperature.Controls.Add(Tb_Temperature_MinRelativeTempCorrection);
			TpTemperature.Controls.Add(label37);
			TpTemperature.Controls.Add(label123);
			TpTemperature.Controls.Add(label23);
			TpTemperature.Controls.Add(label34);
			TpTemperature.Controls.Add(label36);
			TpTemperature.Controls.Add(label18);
			TpTemperature.Controls.Add(label22);
			TpTemperature.Controls.Add(label121);
			TpTemperature.Controls.Add(label35);
			TpTemperature.Controls.Add(label122);
			TpTemperature.Controls.Add(label13);
			TpTemperature.Location = new Point(4, 40);
			TpTemperature.Name = "TpTemperature";
			TpTemperature.Padding = new Padding(3);
			TpTemperature.Size = new Size(392, 381);
			TpTemperature.TabIndex = 0;
			TpTemperature.Text = "Temperature";
			TpTemperature.UseVisualStyleBackColor = true;
			// 
			// label127
			// 
			label127.AutoSize = true;
			label127.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label127.Location = new Point(6, 254);
			label127.Name = "label127";
			label127.Size = new Size(112, 13);
			label127.TabIndex = 14;
			label127.Text = "Min user settings temp";
			// 
			// label128
			// 
			label128.AutoSize = true;
			label128.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label128.Location = new Point(6, 275);
			label128.Name = "label128";
			label128.Size = new Size(115, 13);
			label128.TabIndex = 14;
			label128.Text = "Max user settings temp";
			// 
			// label129
			// 
			label129.AutoSize = true;
			label129.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label129.Location = new Point(215, 254);
			label129.Name = "label129";
			label129.Size = new Size(18, 13);
			label129.TabIndex = 16;
			label129.Text = "°C";
			// 
			// label126
			// 
			label126.AutoSize = true;
			label126.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label126.Location = new Point(215, 163);
			label126.Name = "label126";
			label126.Size = new Size(18, 13);
			label126.TabIndex = 16;
			label126.Text = "°C";
			// 
			// Tb_Temperature_MinUserSettingsTemp
			// 
			Tb_Temperature_MinUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_MinUserSettingsTemp.Location = new Point(159, 251);
			Tb_Temperature_MinUserSettingsTemp.MaxLength = 7;
			Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
			Tb_Temperature_MinUserSettingsTemp.Size = new Size(48, 20);
			Tb_Temperature_MinUserSettingsTemp.TabIndex = 13;
			Tb_Temperature_MinUserSettingsTemp.Enter += new EventHandler(Tb_Temperature_MinUserSettingsTemp_Enter);
			Tb_Temperature_MinUserSettingsTemp.KeyDown += new KeyEventHandler(Tb_Temperature_MinUserSettingsTemp_KeyDown);
			Tb_Temperature_MinUserSettingsTemp.Leave += new EventHandler(Tb_Temperature_MinUserSettingsTemp_Leave);
			// 
			// label28
			// 
			label28.AutoSize = true;
			label28.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label28.Location = new Point(215, 86);
			label28.Name = "label28";
			label28.Size = new Size(18, 13);
			label28.TabIndex = 16;
			label28.Text = "°C";
			// 
			// label130
			// 
			label130.AutoSize = true;
			label130.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label130.Location = new Point(215, 275);
			label130.Name = "label130";
			label130.Size = new Size(18, 13);
			label130.TabIndex = 16;
			label130.Text = "°C";
			// 
			// label19
			// 
			label19.AutoSize = true;
			label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label19.Location = new Point(6, 8);
			label19.Name = "label19";
			label19.Size = new Size(102, 13);
			label19.TabIndex = 14;
			label19.Text = "Set temp correction:";
			// 
			// Tb_Temperature_MaxUserSettingsTemp
			// 
			Tb_Temperature_MaxUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_MaxUserSettingsTemp.Location = new Point(159, 272);
			Tb_Temperature_MaxUserSettingsTemp.MaxLength = 7;
			Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
			Tb_Temperature_MaxUserSettingsTemp.Size = new Size(48, 20);
			Tb_Temperature_MaxUserSettingsTemp.TabIndex = 13;
			Tb_Temperature_MaxUserSettingsTemp.Enter += new EventHandler(Tb_Temperature_MaxUserSettingsTemp_Enter);
			Tb_Temperature_MaxUserSettingsTemp.KeyDown += new KeyEventHandler(Tb_Temperature_MaxUserSettingsTemp_KeyDown);
			Tb_Temperature_MaxUserSettingsTemp.Leave += new EventHandler(Tb_Temperature_MaxUserSettingsTemp_Leave);
			// 
			// label125
			// 
			label125.AutoSize = true;
			label125.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label125.Location = new Point(215, 142);
			label125.Name = "label125";
			label125.Size = new Size(18, 13);
			label125.TabIndex = 16;
			label125.Text = "°C";
			// 
			// Tb_Temperature_SetDayHeatingTemp
			// 
			Tb_Temperature_SetDayHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetDayHeatingTemp.Location = new Point(159, 41);
			Tb_Temperature_SetDayHeatingTemp.MaxLength = 7;
			Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
			Tb_Temperature_SetDayHeatingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetDayHeatingTemp.TabIndex = 13;
			Tb_Temperature_SetDayHeatingTemp.Enter += new EventHandler(Tb_Temperature_SetDayHeatingTemp_Enter);
			Tb_Temperature_SetDayHeatingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetDayHeatingTemp_KeyDown);
			Tb_Temperature_SetDayHeatingTemp.Leave += new EventHandler(Tb_Temperature_SetDayHeatingTemp_Leave);
			// 
			// label27
			// 
			label27.AutoSize = true;
			label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label27.Location = new Point(215, 65);
			label27.Name = "label27";
			label27.Size = new Size(18, 13);
			label27.TabIndex = 16;
			label27.Text = "°C";
			// 
			// Tb_Temperature_SetTempCorrection
			// 
			Tb_Temperature_SetTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetTempCorrection.Location = new Point(159, 5);
			Tb_Temperature_SetTempCorrection.MaxLength = 7;
			Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
			Tb_Temperature_SetTempCorrection.Size = new Size(48, 20);
			Tb_Temperature_SetTempCorrection.TabIndex = 13;
			Tb_Temperature_SetTempCorrection.Enter += new EventHandler(Tb_Temperature_SetTempCorrection_Enter);
			Tb_Temperature_SetTempCorrection.KeyDown += new KeyEventHandler(Tb_Temperature_SetTempCorrection_KeyDown);
			Tb_Temperature_SetTempCorrection.Leave += new EventHandler(Tb_Temperature_SetTempCorrection_Leave);
			// 
			// Tb_Temperature_SetDayCoolingTemp
			// 
			Tb_Temperature_SetDayCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetDayCoolingTemp.Location = new Point(159, 118);
			Tb_Temperature_SetDayCoolingTemp.MaxLength = 7;
			Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
			Tb_Temperature_SetDayCoolingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetDayCoolingTemp.TabIndex = 13;
			Tb_Temperature_SetDayCoolingTemp.Enter += new EventHandler(Tb_Temperature_SetDayCoolingTemp_Enter);
			Tb_Temperature_SetDayCoolingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetDayCoolingTemp_KeyDown);
			Tb_Temperature_SetDayCoolingTemp.Leave += new EventHandler(Tb_Temperature_SetDayCoolingTemp_Leave);
			// 
			// Tb_Temperature_SetDepressionCoolingTemp
			// 
			Tb_Temperature_SetDepressionCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetDepressionCoolingTemp.Location = new Point(159, 160);
			Tb_Temperature_SetDepressionCoolingTemp.MaxLength = 7;
			Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
			Tb_Temperature_SetDepressionCoolingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 13;
			Tb_Temperature_SetDepressionCoolingTemp.Enter += new EventHandler(Tb_Temperature_SetDepressionCoolingTemp_Enter);
			Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
			Tb_Temperature_SetDepressionCoolingTemp.Leave += new EventHandler(Tb_Temperature_SetDepressionCoolingTemp_Leave);
			// 
			// Tb_Temperature_MaxRelativeTempCorrection
			// 
			Tb_Temperature_MaxRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_MaxRelativeTempCorrection.Location = new Point(159, 216);
			Tb_Temperature_MaxRelativeTempCorrection.MaxLength = 7;
			Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
			Tb_Temperature_MaxRelativeTempCorrection.Size = new Size(48, 20);
			Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 13;
			Tb_Temperature_MaxRelativeTempCorrection.Enter += new EventHandler(Tb_Temperature_MaxRelativeTempCorrection_Enter);
			Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new KeyEventHandler(Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
			Tb_Temperature_MaxRelativeTempCorrection.Leave += new EventHandler(Tb_Temperature_MaxRelativeTempCorrection_Leave);
			// 
			// Tb_Temperature_SetDepressionHeatingTemp
			// 
			Tb_Temperature_SetDepressionHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetDepressionHeatingTemp.Location = new Point(159, 83);
			Tb_Temperature_SetDepressionHeatingTemp.MaxLength = 7;
			Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
			Tb_Temperature_SetDepressionHeatingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 13;
			Tb_Temperature_SetDepressionHeatingTemp.Enter += new EventHandler(Tb_Temperature_SetDepressionHeatingTemp_Enter);
			Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
			Tb_Temperature_SetDepressionHeatingTemp.Leave += new EventHandler(Tb_Temperature_SetDepressionHeatingTemp_Leave);
			// 
			// Tb_Temperature_SetNightHeatingTemp
			// 
			Tb_Temperature_SetNightHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetNightHeatingTemp.Location = new Point(159, 62);
			Tb_Temperature_SetNightHeatingTemp.MaxLength = 7;
			Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
			Tb_Temperature_SetNightHeatingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetNightHeatingTemp.TabIndex = 13;
			Tb_Temperature_SetNightHeatingTemp.Enter += new EventHandler(Tb_Temperature_SetNightHeatingTemp_Enter);
			Tb_Temperature_SetNightHeatingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetNightHeatingTemp_KeyDown);
			Tb_Temperature_SetNightHeatingTemp.Leave += new EventHandler(Tb_Temperature_SetNightHeatingTemp_Leave);
			// 
			// label124
			// 
			label124.AutoSize = true;
			label124.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label124.Location = new Point(6, 163);
			label124.Name = "label124";
			label124.Size = new Size(140, 13);
			label124.TabIndex = 14;
			label124.Text = "Set depression cooling temp";
			// 
			// Tb_Temperature_SetNightCoolingTemp
			// 
			Tb_Temperature_SetNightCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_SetNightCoolingTemp.Location = new Point(159, 139);
			Tb_Temperature_SetNightCoolingTemp.MaxLength = 7;
			Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
			Tb_Temperature_SetNightCoolingTemp.Size = new Size(48, 20);
			Tb_Temperature_SetNightCoolingTemp.TabIndex = 13;
			Tb_Temperature_SetNightCoolingTemp.Enter += new EventHandler(Tb_Temperature_SetNightCoolingTemp_Enter);
			Tb_Temperature_SetNightCoolingTemp.KeyDown += new KeyEventHandler(Tb_Temperature_SetNightCoolingTemp_KeyDown);
			Tb_Temperature_SetNightCoolingTemp.Leave += new EventHandler(Tb_Temperature_SetNightCoolingTemp_Leave);
			// 
			// label12
			// 
			label12.AutoSize = true;
			label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label12.Location = new Point(6, 86);
			label12.Name = "label12";
			label12.Size = new Size(141, 13);
			label12.TabIndex = 14;
			label12.Text = "Set depression heating temp";
			// 
			// Tb_Temperature_MinRelativeTempCorrection
			// 
			Tb_Temperature_MinRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Tb_Temperature_MinRelativeTempCorrection.Location = new Point(159, 195);
			Tb_Temperature_MinRelativeTempCorrection.MaxLength = 7;
			Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
			Tb_Temperature_MinRelativeTempCorrection.Size = new Size(48, 20);
			Tb_Temperature_MinRelativeTempCorrection.TabIndex = 13;
			Tb_Temperature_MinRelativeTempCorrection.Enter += new EventHandler(Tb_Temperature_MinRelativeTempCorrection_Enter);
			Tb_Temperature_MinRelativeTempCorrection.KeyDown += new KeyEventHandler(Tb_Temperature_MinRelativeTempCorrection_KeyDown);
			Tb_Temperature_MinRelativeTempCorrection.Leave += new EventHandler(Tb_Temperature_MinRelativeTempCorrection_Leave);
			// 
			// label37
			// 
			label37.AutoSize = true;
			label37.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label37.Location = new Point(215, 219);
			label37.Name = "label37";
			label37.Size = new Size(18, 13);
			label37.TabIndex = 16;
			label37.Text = "°C";
			// 
			// label123
			// 
			label123.AutoSize = true;
			label123.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label123.Location = new Point(215, 121);
			label123.Name = "label123";
			label123.Size = new Size(18, 13);
			label123.TabIndex = 16;
			label123.Text = "°C";
			// 
			// label23
			// 
			label23.AutoSize = true;
			label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label23.Location = new Point(215, 44);
			label23.Name = "label23";
			label23.Size = new Size(18, 13);
			label23.TabIndex = 16;
			label23.Text = "°C";
			// 
			// label34
			// 
			label34.AutoSize = true;
			label34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label34.Location = new Point(6, 198);
			label34.Name = "label34";
			label34.Size = new Size(137, 13);
			label34.TabIndex = 14;
			label34.Text = "Min relative temp correction";
			// 
			// label36
			// 
			label36.AutoSize = true;
			label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label36.Location = new Point(215, 198);
			label36.Name = "label36";
			label36.Size = new Size(18, 13);
			label36.TabIndex = 16;
			label36.Text = "°C";
			// 
			// label18
			// 
			label18.AutoSize = true;
			label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label18.Location = new Point(6, 44);
			label18.Name = "label18";
			label18.Size = new Size(107, 13);
			label18.TabIndex = 14;
			label18.Text = "Set day heating temp";
			// 
			// label22
			// 
			label22.AutoSize = true;
			label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label22.Location = new Point(215, 8);
			label22.Name = "label22";
			label22.Size = new Size(18, 13);
			label22.TabIndex = 16;
			label22.Text = "°C";
			// 
			// label121
			// 
			label121.AutoSize = true;
			label121.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label121.Location = new Point(6, 121);
			label121.Name = "label121";
			label121.Size = new Size(106, 13);
			label121.TabIndex = 14;
			label121.Text = "Set day cooling temp";
			// 
			// label35
			// 
			label35.AutoSize = true;
			label35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label35.Location = new Point(6, 219);
			label35.Name = "label35";
			label35.Size = new Size(140, 13);
			label35.TabIndex = 14;
			label35.Text = "Max relative temp correction";
			// 
			// label122
			// 
			label122.AutoSize = true;
			label122.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label122.Location = new Point(6, 142);
			label122.Name = "label122";
			label122.Size = new Size(115, 13);
			label122.TabIndex = 14;
			label122.Text = "Set night cooling temp ";
			// 
			// label13
			// 
			label13.AutoSize = true;
			label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label13.Location = new Point(6, 65);
			label13.Name = "label13";
			label13.Size = new Size(113, 13);
			label13.TabIndex = 14;
			label13.Text = "Set night heating temp";
			// 
			// TpInputs
			// 
			TpInputs.Controls.Add(LbDI2Count);
			TpInputs.Controls.Add(PanelLatchDI2);
			TpInputs.Controls.Add(PanelLatchDI1);
			TpInputs.Controls.Add(PanelDI2);
			TpInputs.Controls.Add(PanelDI1);
			TpInputs.Location = new Point(4, 40);
			TpInputs.Name = "TpInputs";
			TpInputs.Size = new Size(392, 381);
			TpInputs.TabIndex = 11;
			TpInputs.Text = "Inputs";
			TpInputs.UseVisualStyleBackColor = true;
			// 
			// LbDI2Count
			// 
			LbDI2Count.AutoSize = true;
			LbDI2Count.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			LbDI2Count.Location = new Point(380, 183);
			LbDI2Count.Name = "LbDI2Count";
			LbDI2Count.Size = new Size(0, 13);
			LbDI2Count.TabIndex = 68;
			toolTip1.SetToolTip(LbDI2Count, "DI2 counter");
			// 
			// PanelLatchDI2
			// 
			PanelLatchDI2.Controls.Add(BtLatchDI2);
			PanelLatchDI2.Controls.Add(LbLatchStateDI2);
			PanelLatchDI2.Controls.Add(Cb_Digital_LatchStateDI2Enabled);
			PanelLatchDI2.Controls.Add(Bt_Digital_LatchDI2Clear);
			PanelLatchDI2.Dock = DockStyle.Top;
			PanelLatchDI2.Location = new Point(0, 69);
			PanelLatchDI2.Name = "PanelLatchDI2";
			PanelLatchDI2.Size = new Size(392, 23);
			PanelLatchDI2.TabIndex = 63;
			// 
			// BtLatchDI2
			// 
			BtLatchDI2.BackColor = Color.Transparent;
			BtLatchDI2.Enabled = false;
			BtLatchDI2.FlatStyle = FlatStyle.Flat;
			BtLatchDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			BtLatchDI2.Location = new Point(6, 1);
			BtLatchDI2.Name = "BtLatchDI2";
			BtLatchDI2.Size = new Size(56, 21);
			BtLatchDI2.TabIndex = 70;
			BtLatchDI2.Text = "L DI2";
			BtLatchDI2.UseVisualStyleBackColor = true;
			// 
			// LbLatchStateDI2
			// 
			LbLatchStateDI2.AutoSize = true;
			LbLatchStateDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			LbLatchStateDI2.Location = new Point(211, 5);
			LbLatchStateDI2.Name = "LbLatchStateDI2";
			LbLatchStateDI2.Size = new Size(63, 13);
			LbLatchStateDI2.TabIndex = 69;
			LbLatchStateDI2.Text = "Latch state:";
			// 
			// Cb_Digital_LatchStateDI2Enabled
			// 
			Cb_Digital_LatchStateDI2Enabled.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Cb_Digital_LatchStateDI2Enabled.FormattingEnabled = true;
			Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
			Cb_Digital_LatchStateDI2Enabled.Location = new Point(293, 1);
			Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
			Cb_Digital_LatchStateDI2Enabled.Size = new Size(68, 21);
			Cb_Digital_LatchStateDI2Enabled.TabIndex = 68;
			Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
			Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new EventHandler(Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1);
			// 
			// Bt_Digital_LatchDI2Clear
			// 
			Bt_Digital_LatchDI2Clear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Bt_Digital_LatchDI2Clear.Location = new Point(70, 1);
			Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
			Bt_Digital_LatchDI2Clear.Size = new Size(68, 21);
			Bt_Digital_LatchDI2Clear.TabIndex = 71;
			Bt_Digital_LatchDI2Clear.Text = "Clear latch";
			Bt_Digital_LatchDI2Clear.TextAlign = ContentAlignment.MiddleLeft;
			Bt_Digital_LatchDI2Clear.UseVisualStyleBackColor = true;
			Bt_Digital_LatchDI2Clear.Click += new EventHandler(Bt_Digital_DI2Clear_Click);
			// 
			// PanelLatchDI1
			// 
			PanelLatchDI1.Controls.Add(LbDI1Count);
			PanelLatchDI1.Controls.Add(BtLatchDI1);
			PanelLatchDI1.Controls.Add(LbLatchStateDI1);
			PanelLatchDI1.Controls.Add(Cb_Digital_LatchStateDI1Enabled);
			PanelLatchDI1.Controls.Add(Bt_Digital_LatchDI1Clear);
			PanelLatchDI1.Dock = DockStyle.Top;
			PanelLatchDI1.Location = new Point(0, 46);
			PanelLatchDI1.Name = "PanelLatchDI1";
			PanelLatchDI1.Size = new Size(392, 23);
			PanelLatchDI1.TabIndex = 62;
			// 
			// LbDI1Count
			// 
			LbDI1Count.AutoSize = true;
			LbDI1Count.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			LbDI1Count.Location = new Point(384, 7);
			LbDI1Count.Name = "LbDI1Count";
			LbDI1Count.Size = new Size(0, 13);
			LbDI1Count.TabIndex = 45;
			toolTip1.SetToolTip(LbDI1Count, "DI1 counter");
			// 
			// BtLatchDI1
			// 
			BtLatchDI1.BackColor = Color.Transparent;
			BtLatchDI1.Enabled = false;
			BtLatchDI1.FlatStyle = FlatStyle.Flat;
			BtLatchDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			BtLatchDI1.Location = new Point(6, 1);
			BtLatchDI1.Name = "BtLatchDI1";
			BtLatchDI1.Size = new Size(56, 21);
			BtLatchDI1.TabIndex = 34;
			BtLatchDI1.Text = "L DI1";
			BtLatchDI1.UseVisualStyleBackColor = true;
			// 
			// LbLatchStateDI1
			// 
			LbLatchStateDI1.AutoSize = true;
			LbLatchStateDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			LbLatchStateDI1.Location = new Point(211, 5);
			LbLatchStateDI1.Name = "LbLatchStateDI1";
			LbLatchStateDI1.Size = new Size(63, 13);
			LbLatchStateDI1.TabIndex = 39;
			LbLatchStateDI1.Text = "Latch state:";
			// 
			// Cb_Digital_LatchStateDI1Enabled
			// 
			Cb_Digital_LatchStateDI1Enabled.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Cb_Digital_LatchStateDI1Enabled.FormattingEnabled = true;
			Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
			Cb_Digital_LatchStateDI1Enabled.Location = new Point(293, 1);
			Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
			Cb_Digital_LatchStateDI1Enabled.Size = new Size(68, 21);
			Cb_Digital_LatchStateDI1Enabled.TabIndex = 36;
			Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
			Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new EventHandler(Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
			// 
			// Bt_Digital_LatchDI1Clear
			// 
			Bt_Digital_LatchDI1Clear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Bt_Digital_LatchDI1Clear.Location = new Point(70, 1);
			Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
			Bt_Digital_LatchDI1Clear.Size = new Size(68, 21);
			Bt_Digital_LatchDI1Clear.TabIndex = 40;
			Bt_Digital_LatchDI1Clear.Text = "Clear latch";
			Bt_Digital_LatchDI1Clear.TextAlign = ContentAlignment.MiddleLeft;
			Bt_Digital_LatchDI1Clear.UseVisualStyleBackColor = true;
			Bt_Digital_LatchDI1Clear.Click += new EventHandler(Bt_Digital_LatchDI1Clear_Click_1);
			// 
			// PanelDI2
			// 
			PanelDI2.Controls.Add(Cb_Inputs_DI2_NormalState);
			PanelDI2.Controls.Add(BtInputsDI2);
			PanelDI2.Controls.Add(Cb_Inputs_DI2_regulation);
			PanelDI2.Dock = DockStyle.Top;
			PanelDI2.Location = new Point(0, 23);
			PanelDI2.Name = "PanelDI2";
			PanelDI2.Size = new Size(392, 23);
			PanelDI2.TabIndex = 61;
			// 
			// Cb_Inputs_DI2_NormalState
			// 
			Cb_Inputs_DI2_NormalState.DropDownStyle = ComboBoxStyle.DropDownList;
			Cb_Inputs_DI2_NormalState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			Cb_Inputs_DI2_NormalState.FormattingEnabled = true;
			Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
			Cb_Inputs_DI2_NormalState.Location = new Point(214, 1);
			Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
			Cb_Inputs_DI2_NormalState.Size = new Size(147, 21);
			Cb_Inputs_DI2_NormalState.TabIndex = 48;
			Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new EventHandler(Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
			// 
			// BtInputsDI2
			// 
			BtInputsDI2.Enabled = false;
			BtInputsDI2.FlatStyle = FlatStyle.Flat;
			BtInputsDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			BtInputsDI2.Location = new Point(6, 1);
			BtInputsDI2.Name = "BtInputsDI2";
			BtInputsDI2.Size = new Size(56, 21);
			BtInputsDI2.TabIndex = 46;
			BtInputsDI2.Text = "DI2";
			BtInputsDI2.UseVisualStyleBackColor = true;
			// 
			// Cb_Inputs_DI2_regulation
			// 
			Cb_Inputs_DI2_regulation.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		#endregion
	}
}
