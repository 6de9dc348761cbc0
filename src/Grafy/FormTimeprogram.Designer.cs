namespace Grafy
{
    partial class FormTimeprogram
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
            this.ChbMonday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlMonday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbTuesday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlTuesday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbWednesday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlWednesday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbThursday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlThursday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbFriday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlFriday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbSaturday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlSaturday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.ChbSunday = new System.Windows.Forms.CheckBox();
            this.timeGraphControlSunday = new ESG.WinControls.TimeGraph.TimeGraphControl();
            this.TbTime1 = new System.Windows.Forms.TextBox();
            this.CbState1 = new System.Windows.Forms.ComboBox();
            this.TbTime2 = new System.Windows.Forms.TextBox();
            this.CbState2 = new System.Windows.Forms.ComboBox();
            this.TbTime3 = new System.Windows.Forms.TextBox();
            this.CbState3 = new System.Windows.Forms.ComboBox();
            this.TbTime4 = new System.Windows.Forms.TextBox();
            this.CbState4 = new System.Windows.Forms.ComboBox();
            this.TbTime5 = new System.Windows.Forms.TextBox();
            this.CbState5 = new System.Windows.Forms.ComboBox();
            this.TbTime6 = new System.Windows.Forms.TextBox();
            this.CbState6 = new System.Windows.Forms.ComboBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // ChbMonday
            // 
            this.ChbMonday.AutoSize = true;
            this.ChbMonday.Location = new System.Drawing.Point(12, 42);
            this.ChbMonday.Size = new System.Drawing.Size(90, 17);
            this.ChbMonday.Text = "Monday";
            this.ChbMonday.UseVisualStyleBackColor = true;
            this.ChbMonday.Name = "ChbMonday";
            this.ChbMonday.TabIndex = 0;
            // 
            // timeGraphControlMonday
            // 
            this.timeGraphControlMonday.Location = new System.Drawing.Point(108, 12);
            this.timeGraphControlMonday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlMonday.Click += new System.EventHandler(this.timeGraphControlMonday_Click);
            this.timeGraphControlMonday.Name = "timeGraphControlMonday";
            this.timeGraphControlMonday.TabIndex = 1;
            // 
            // ChbTuesday
            // 
            this.ChbTuesday.AutoSize = true;
            this.ChbTuesday.Location = new System.Drawing.Point(12, 132);
            this.ChbTuesday.Size = new System.Drawing.Size(90, 17);
            this.ChbTuesday.Text = "Tuesday";
            this.ChbTuesday.UseVisualStyleBackColor = true;
            this.ChbTuesday.Name = "ChbTuesday";
            this.ChbTuesday.TabIndex = 2;
            // 
            // timeGraphControlTuesday
            // 
            this.timeGraphControlTuesday.Location = new System.Drawing.Point(108, 102);
            this.timeGraphControlTuesday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlTuesday.Click += new System.EventHandler(this.timeGraphControlTuesday_Click);
            this.timeGraphControlTuesday.Name = "timeGraphControlTuesday";
            this.timeGraphControlTuesday.TabIndex = 3;
            // 
            // ChbWednesday
            // 
            this.ChbWednesday.AutoSize = true;
            this.ChbWednesday.Location = new System.Drawing.Point(12, 222);
            this.ChbWednesday.Size = new System.Drawing.Size(90, 17);
            this.ChbWednesday.Text = "Wednesday";
            this.ChbWednesday.UseVisualStyleBackColor = true;
            this.ChbWednesday.Name = "ChbWednesday";
            this.ChbWednesday.TabIndex = 4;
            // 
            // timeGraphControlWednesday
            // 
            this.timeGraphControlWednesday.Location = new System.Drawing.Point(108, 192);
            this.timeGraphControlWednesday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlWednesday.Click += new System.EventHandler(this.timeGraphControlWednesday_Click);
            this.timeGraphControlWednesday.Name = "timeGraphControlWednesday";
            this.timeGraphControlWednesday.TabIndex = 5;
            // 
            // ChbThursday
            // 
            this.ChbThursday.AutoSize = true;
            this.ChbThursday.Location = new System.Drawing.Point(12, 312);
            this.ChbThursday.Size = new System.Drawing.Size(90, 17);
            this.ChbThursday.Text = "Thursday";
            this.ChbThursday.UseVisualStyleBackColor = true;
            this.ChbThursday.Name = "ChbThursday";
            this.ChbThursday.TabIndex = 6;
            // 
            // timeGraphControlThursday
            // 
            this.timeGraphControlThursday.Location = new System.Drawing.Point(108, 282);
            this.timeGraphControlThursday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlThursday.Click += new System.EventHandler(this.timeGraphControlThursday_Click);
            this.timeGraphControlThursday.Name = "timeGraphControlThursday";
            this.timeGraphControlThursday.TabIndex = 7;
            // 
            // ChbFriday
            // 
            this.ChbFriday.AutoSize = true;
            this.ChbFriday.Location = new System.Drawing.Point(12, 402);
            this.ChbFriday.Size = new System.Drawing.Size(90, 17);
            this.ChbFriday.Text = "Friday";
            this.ChbFriday.UseVisualStyleBackColor = true;
            this.ChbFriday.Name = "ChbFriday";
            this.ChbFriday.TabIndex = 8;
            // 
            // timeGraphControlFriday
            // 
            this.timeGraphControlFriday.Location = new System.Drawing.Point(108, 372);
            this.timeGraphControlFriday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlFriday.Click += new System.EventHandler(this.timeGraphControlFriday_Click);
            this.timeGraphControlFriday.Name = "timeGraphControlFriday";
            this.timeGraphControlFriday.TabIndex = 9;
            // 
            // ChbSaturday
            // 
            this.ChbSaturday.AutoSize = true;
            this.ChbSaturday.Location = new System.Drawing.Point(12, 492);
            this.ChbSaturday.Size = new System.Drawing.Size(90, 17);
            this.ChbSaturday.Text = "Saturday";
            this.ChbSaturday.UseVisualStyleBackColor = true;
            this.ChbSaturday.Name = "ChbSaturday";
            this.ChbSaturday.TabIndex = 10;
            // 
            // timeGraphControlSaturday
            // 
            this.timeGraphControlSaturday.Location = new System.Drawing.Point(108, 462);
            this.timeGraphControlSaturday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlSaturday.Click += new System.EventHandler(this.timeGraphControlSaturday_Click);
            this.timeGraphControlSaturday.Name = "timeGraphControlSaturday";
            this.timeGraphControlSaturday.TabIndex = 11;
            // 
            // ChbSunday
            // 
            this.ChbSunday.AutoSize = true;
            this.ChbSunday.Location = new System.Drawing.Point(12, 582);
            this.ChbSunday.Size = new System.Drawing.Size(90, 17);
            this.ChbSunday.Text = "Sunday";
            this.ChbSunday.UseVisualStyleBackColor = true;
            this.ChbSunday.Name = "ChbSunday";
            this.ChbSunday.TabIndex = 12;
            // 
            // timeGraphControlSunday
            // 
            this.timeGraphControlSunday.Location = new System.Drawing.Point(108, 552);
            this.timeGraphControlSunday.Size = new System.Drawing.Size(600, 84);
            this.timeGraphControlSunday.Click += new System.EventHandler(this.timeGraphControlSunday_Click);
            this.timeGraphControlSunday.Name = "timeGraphControlSunday";
            this.timeGraphControlSunday.TabIndex = 13;
            // 
            // TbTime1
            // 
            this.TbTime1.Location = new System.Drawing.Point(724, 12);
            this.TbTime1.Size = new System.Drawing.Size(60, 20);
            this.TbTime1.Text = "00:00";
            this.TbTime1.Name = "TbTime1";
            this.TbTime1.TabIndex = 14;
            // 
            // CbState1
            // 
            this.CbState1.FormattingEnabled = true;
            this.CbState1.Location = new System.Drawing.Point(790, 12);
            this.CbState1.Size = new System.Drawing.Size(110, 21);
            this.CbState1.Name = "CbState1";
            this.CbState1.TabIndex = 15;
            // 
            // TbTime2
            // 
            this.TbTime2.Location = new System.Drawing.Point(724, 42);
            this.TbTime2.Size = new System.Drawing.Size(60, 20);
            this.TbTime2.Text = "00:00";
            this.TbTime2.Name = "TbTime2";
            this.TbTime2.TabIndex = 16;
            // 
            // CbState2
            // 
            this.CbState2.FormattingEnabled = true;
            this.CbState2.Location = new System.Drawing.Point(790, 42);
            this.CbState2.Size = new System.Drawing.Size(110, 21);
            this.CbState2.Name = "CbState2";
            this.CbState2.TabIndex = 17;
            // 
            // TbTime3
            // 
            this.TbTime3.Location = new System.Drawing.Point(724, 72);
            this.TbTime3.Size = new System.Drawing.Size(60, 20);
            this.TbTime3.Text = "00:00";
            this.TbTime3.Name = "TbTime3";
            this.TbTime3.TabIndex = 18;
            // 
            // CbState3
            // 
            this.CbState3.FormattingEnabled = true;
            this.CbState3.Location = new System.Drawing.Point(790, 72);
            this.CbState3.Size = new System.Drawing.Size(110, 21);
            this.CbState3.Name = "CbState3";
            this.CbState3.TabIndex = 19;
            // 
            // TbTime4
            // 
            this.TbTime4.Location = new System.Drawing.Point(724, 102);
            this.TbTime4.Size = new System.Drawing.Size(60, 20);
            this.TbTime4.Text = "00:00";
            this.TbTime4.Name = "TbTime4";
            this.TbTime4.TabIndex = 20;
            // 
            // CbState4
            // 
            this.CbState4.FormattingEnabled = true;
            this.CbState4.Location = new System.Drawing.Point(790, 102);
            this.CbState4.Size = new System.Drawing.Size(110, 21);
            this.CbState4.Name = "CbState4";
            this.CbState4.TabIndex = 21;
            // 
            // TbTime5
            // 
            this.TbTime5.Location = new System.Drawing.Point(724, 132);
            this.TbTime5.Size = new System.Drawing.Size(60, 20);
            this.TbTime5.Text = "00:00";
            this.TbTime5.Name = "TbTime5";
            this.TbTime5.TabIndex = 22;
            // 
            // CbState5
            // 
            this.CbState5.FormattingEnabled = true;
            this.CbState5.Location = new System.Drawing.Point(790, 132);
            this.CbState5.Size = new System.Drawing.Size(110, 21);
            this.CbState5.Name = "CbState5";
            this.CbState5.TabIndex = 23;
            // 
            // TbTime6
            // 
            this.TbTime6.Location = new System.Drawing.Point(724, 162);
            this.TbTime6.Size = new System.Drawing.Size(60, 20);
            this.TbTime6.Text = "00:00";
            this.TbTime6.Name = "TbTime6";
            this.TbTime6.TabIndex = 24;
            // 
            // CbState6
            // 
            this.CbState6.FormattingEnabled = true;
            this.CbState6.Location = new System.Drawing.Point(790, 162);
            this.CbState6.Size = new System.Drawing.Size(110, 21);
            this.CbState6.Name = "CbState6";
            this.CbState6.TabIndex = 25;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(724, 200);
            this.button9.Size = new System.Drawing.Size(176, 23);
            this.button9.Text = "Preview";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click_1);
            this.button9.Name = "button9";
            this.button9.TabIndex = 26;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(724, 230);
            this.button10.Size = new System.Drawing.Size(176, 23);
            this.button10.Text = "Save";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button10.Name = "button10";
            this.button10.TabIndex = 27;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(724, 260);
            this.button11.Size = new System.Drawing.Size(176, 23);
            this.button11.Text = "Close";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.Name = "button11";
            this.button11.TabIndex = 28;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(724, 296);
            this.progressBar1.Maximum = 83;
            this.progressBar1.Size = new System.Drawing.Size(176, 23);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.TabIndex = 29;
            // 
            // FormTimeprogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 648);
            this.Controls.Add(this.ChbMonday);
            this.Controls.Add(this.timeGraphControlMonday);
            this.Controls.Add(this.ChbTuesday);
            this.Controls.Add(this.timeGraphControlTuesday);
            this.Controls.Add(this.ChbWednesday);
            this.Controls.Add(this.timeGraphControlWednesday);
            this.Controls.Add(this.ChbThursday);
            this.Controls.Add(this.timeGraphControlThursday);
            this.Controls.Add(this.ChbFriday);
            this.Controls.Add(this.timeGraphControlFriday);
            this.Controls.Add(this.ChbSaturday);
            this.Controls.Add(this.timeGraphControlSaturday);
            this.Controls.Add(this.ChbSunday);
            this.Controls.Add(this.timeGraphControlSunday);
            this.Controls.Add(this.TbTime1);
            this.Controls.Add(this.CbState1);
            this.Controls.Add(this.TbTime2);
            this.Controls.Add(this.CbState2);
            this.Controls.Add(this.TbTime3);
            this.Controls.Add(this.CbState3);
            this.Controls.Add(this.TbTime4);
            this.Controls.Add(this.CbState4);
            this.Controls.Add(this.TbTime5);
            this.Controls.Add(this.CbState5);
            this.Controls.Add(this.TbTime6);
            this.Controls.Add(this.CbState6);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.progressBar1);
            this.Name = "FormTimeprogram";
            this.Text = "Time program";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ChbMonday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlMonday;
        private System.Windows.Forms.CheckBox ChbTuesday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlTuesday;
        private System.Windows.Forms.CheckBox ChbWednesday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlWednesday;
        private System.Windows.Forms.CheckBox ChbThursday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlThursday;
        private System.Windows.Forms.CheckBox ChbFriday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlFriday;
        private System.Windows.Forms.CheckBox ChbSaturday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlSaturday;
        private System.Windows.Forms.CheckBox ChbSunday;
        private ESG.WinControls.TimeGraph.TimeGraphControl timeGraphControlSunday;
        private System.Windows.Forms.TextBox TbTime1;
        private System.Windows.Forms.ComboBox CbState1;
        private System.Windows.Forms.TextBox TbTime2;
        private System.Windows.Forms.ComboBox CbState2;
        private System.Windows.Forms.TextBox TbTime3;
        private System.Windows.Forms.ComboBox CbState3;
        private System.Windows.Forms.TextBox TbTime4;
        private System.Windows.Forms.ComboBox CbState4;
        private System.Windows.Forms.TextBox TbTime5;
        private System.Windows.Forms.ComboBox CbState5;
        private System.Windows.Forms.TextBox TbTime6;
        private System.Windows.Forms.ComboBox CbState6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
