namespace Caldelio
{
    partial class FormSetRegisterdec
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LbAddressValue = new System.Windows.Forms.Label();
            this.LbRegisterValue = new System.Windows.Forms.Label();
            this.LbNameValue = new System.Windows.Forms.Label();
            this.TbValue = new System.Windows.Forms.TextBox();
            this.BtSet = new System.Windows.Forms.Button();
            this.BtCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Address:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Register:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Name:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Value:";
            // 
            // LbAddressValue
            // 
            this.LbAddressValue.AutoSize = true;
            this.LbAddressValue.Location = new System.Drawing.Point(80, 12);
            this.LbAddressValue.Name = "LbAddressValue";
            this.LbAddressValue.Size = new System.Drawing.Size(0, 13);
            this.LbAddressValue.TabIndex = 1;
            // 
            // LbRegisterValue
            // 
            this.LbRegisterValue.AutoSize = true;
            this.LbRegisterValue.Location = new System.Drawing.Point(80, 34);
            this.LbRegisterValue.Name = "LbRegisterValue";
            this.LbRegisterValue.Size = new System.Drawing.Size(0, 13);
            this.LbRegisterValue.TabIndex = 3;
            // 
            // LbNameValue
            // 
            this.LbNameValue.AutoSize = true;
            this.LbNameValue.Location = new System.Drawing.Point(80, 56);
            this.LbNameValue.Name = "LbNameValue";
            this.LbNameValue.Size = new System.Drawing.Size(0, 13);
            this.LbNameValue.TabIndex = 5;
            // 
            // TbValue
            // 
            this.TbValue.Location = new System.Drawing.Point(80, 78);
            this.TbValue.Name = "TbValue";
            this.TbValue.Size = new System.Drawing.Size(120, 20);
            this.TbValue.TabIndex = 7;
            // 
            // BtSet
            // 
            this.BtSet.Location = new System.Drawing.Point(44, 112);
            this.BtSet.Name = "BtSet";
            this.BtSet.Size = new System.Drawing.Size(75, 23);
            this.BtSet.TabIndex = 8;
            this.BtSet.Text = "Set";
            this.BtSet.UseVisualStyleBackColor = true;
            this.BtSet.Click += new System.EventHandler(this.BtSet_Click);
            // 
            // BtCancel
            // 
            this.BtCancel.Location = new System.Drawing.Point(125, 112);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(75, 23);
            this.BtCancel.TabIndex = 9;
            this.BtCancel.Text = "Cancel";
            this.BtCancel.UseVisualStyleBackColor = true;
            this.BtCancel.Click += new System.EventHandler(this.BtCancel_Click);
            // 
            // FormSetRegisterdec
            // 
            this.AcceptButton = this.BtSet;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtCancel;
            this.ClientSize = new System.Drawing.Size(244, 147);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.BtSet);
            this.Controls.Add(this.TbValue);
            this.Controls.Add(this.LbNameValue);
            this.Controls.Add(this.LbRegisterValue);
            this.Controls.Add(this.LbAddressValue);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetRegisterdec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set register value";
            this.Load += new System.EventHandler(this.FormSetRegisterdec_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LbAddressValue;
        private System.Windows.Forms.Label LbRegisterValue;
        private System.Windows.Forms.Label LbNameValue;
        private System.Windows.Forms.TextBox TbValue;
        private System.Windows.Forms.Button BtSet;
        private System.Windows.Forms.Button BtCancel;
    }
}
