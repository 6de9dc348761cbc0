namespace Caldelio
{
    partial class FormRegisterList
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtClose = new System.Windows.Forms.Button();
            this.BtWrite = new System.Windows.Forms.Button();
            this.BtOpen = new System.Windows.Forms.Button();
            this.BtSave = new System.Windows.Forms.Button();
            this.BtRead = new System.Windows.Forms.Button();
            this.TbRegisters = new System.Windows.Forms.TextBox();
            this.LbRegisters = new System.Windows.Forms.Label();
            this.DgRegisters = new System.Windows.Forms.DataGridView();
            this.ColumnRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgRegisters)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtClose);
            this.panel1.Controls.Add(this.BtWrite);
            this.panel1.Controls.Add(this.BtOpen);
            this.panel1.Controls.Add(this.BtSave);
            this.panel1.Controls.Add(this.BtRead);
            this.panel1.Controls.Add(this.TbRegisters);
            this.panel1.Controls.Add(this.LbRegisters);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(464, 64);
            this.panel1.TabIndex = 0;
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(377, 34);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(75, 23);
            this.BtClose.TabIndex = 6;
            this.BtClose.Text = "Close";
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // BtWrite
            // 
            this.BtWrite.Location = new System.Drawing.Point(93, 34);
            this.BtWrite.Name = "BtWrite";
            this.BtWrite.Size = new System.Drawing.Size(110, 23);
            this.BtWrite.TabIndex = 5;
            this.BtWrite.Text = "Write to module";
            this.BtWrite.UseVisualStyleBackColor = true;
            this.BtWrite.Click += new System.EventHandler(this.BtWrite_Click);
            // 
            // BtOpen
            // 
            this.BtOpen.Location = new System.Drawing.Point(12, 34);
            this.BtOpen.Name = "BtOpen";
            this.BtOpen.Size = new System.Drawing.Size(75, 23);
            this.BtOpen.TabIndex = 4;
            this.BtOpen.Text = "Open file";
            this.BtOpen.UseVisualStyleBackColor = true;
            this.BtOpen.Click += new System.EventHandler(this.BtOpen_Click);
            // 
            // BtSave
            // 
            this.BtSave.Location = new System.Drawing.Point(128, 34);
            this.BtSave.Name = "BtSave";
            this.BtSave.Size = new System.Drawing.Size(110, 23);
            this.BtSave.TabIndex = 3;
            this.BtSave.Text = "Save to file";
            this.BtSave.UseVisualStyleBackColor = true;
            this.BtSave.Click += new System.EventHandler(this.BtSave_Click);
            // 
            // BtRead
            // 
            this.BtRead.Location = new System.Drawing.Point(12, 34);
            this.BtRead.Name = "BtRead";
            this.BtRead.Size = new System.Drawing.Size(110, 23);
            this.BtRead.TabIndex = 2;
            this.BtRead.Text = "Read from module";
            this.BtRead.UseVisualStyleBackColor = true;
            this.BtRead.Click += new System.EventHandler(this.BtRead_Click);
            // 
            // TbRegisters
            // 
            this.TbRegisters.Location = new System.Drawing.Point(93, 8);
            this.TbRegisters.Name = "TbRegisters";
            this.TbRegisters.Size = new System.Drawing.Size(359, 20);
            this.TbRegisters.TabIndex = 1;
            // 
            // LbRegisters
            // 
            this.LbRegisters.AutoSize = true;
            this.LbRegisters.Location = new System.Drawing.Point(12, 11);
            this.LbRegisters.Name = "LbRegisters";
            this.LbRegisters.Size = new System.Drawing.Size(54, 13);
            this.LbRegisters.TabIndex = 0;
            this.LbRegisters.Text = "Registers:";
            // 
            // DgRegisters
            // 
            this.DgRegisters.AllowUserToAddRows = false;
            this.DgRegisters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgRegisters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnRegister,
            this.ColumnValue,
            this.ColumnStatus});
            this.DgRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgRegisters.Location = new System.Drawing.Point(0, 64);
            this.DgRegisters.Name = "DgRegisters";
            this.DgRegisters.RowHeadersVisible = false;
            this.DgRegisters.Size = new System.Drawing.Size(464, 377);
            this.DgRegisters.TabIndex = 1;
            // 
            // ColumnRegister
            // 
            this.ColumnRegister.HeaderText = "Register";
            this.ColumnRegister.Name = "ColumnRegister";
            this.ColumnRegister.ReadOnly = true;
            // 
            // ColumnValue
            // 
            this.ColumnValue.HeaderText = "Value";
            this.ColumnValue.Name = "ColumnValue";
            // 
            // ColumnStatus
            // 
            this.ColumnStatus.HeaderText = "Status";
            this.ColumnStatus.Name = "ColumnStatus";
            this.ColumnStatus.ReadOnly = true;
            this.ColumnStatus.Width = 150;
            // 
            // FormRegisterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 441);
            this.Controls.Add(this.DgRegisters);
            this.Controls.Add(this.panel1);
            this.Name = "FormRegisterList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register list";
            this.Load += new System.EventHandler(this.FormRegisterList_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgRegisters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtClose;
        private System.Windows.Forms.Button BtWrite;
        private System.Windows.Forms.Button BtOpen;
        private System.Windows.Forms.Button BtSave;
        private System.Windows.Forms.Button BtRead;
        private System.Windows.Forms.TextBox TbRegisters;
        private System.Windows.Forms.Label LbRegisters;
        private System.Windows.Forms.DataGridView DgRegisters;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
