namespace Caldelio
{
    partial class FormSetReplicate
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
            this.label5 = new System.Windows.Forms.Label();
            this.LbRegisterValue = new System.Windows.Forms.Label();
            this.LbNameValue = new System.Windows.Forms.Label();
            this.TbValue = new System.Windows.Forms.TextBox();
            this.TbFromAddress = new System.Windows.Forms.TextBox();
            this.TbToAddress = new System.Windows.Forms.TextBox();
            this.BtReplicate = new System.Windows.Forms.Button();
            this.BtClose = new System.Windows.Forms.Button();
            this.LbxResult = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Register:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Value:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "From address:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "To address:";
            // 
            // LbRegisterValue
            // 
            this.LbRegisterValue.AutoSize = true;
            this.LbRegisterValue.Location = new System.Drawing.Point(96, 12);
            this.LbRegisterValue.Name = "LbRegisterValue";
            this.LbRegisterValue.Size = new System.Drawing.Size(0, 13);
            this.LbRegisterValue.TabIndex = 1;
            // 
            // LbNameValue
            // 
            this.LbNameValue.AutoSize = true;
            this.LbNameValue.Location = new System.Drawing.Point(96, 34);
            this.LbNameValue.Name = "LbNameValue";
            this.LbNameValue.Size = new System.Drawing.Size(0, 13);
            this.LbNameValue.TabIndex = 3;
            // 
            // TbValue
            // 
            this.TbValue.Location = new System.Drawing.Point(96, 56);
            this.TbValue.Name = "TbValue";
            this.TbValue.Size = new System.Drawing.Size(100, 20);
            this.TbValue.TabIndex = 5;
            // 
            // TbFromAddress
            // 
            this.TbFromAddress.Location = new System.Drawing.Point(96, 82);
            this.TbFromAddress.Name = "TbFromAddress";
            this.TbFromAddress.Size = new System.Drawing.Size(100, 20);
            this.TbFromAddress.TabIndex = 7;
            // 
            // TbToAddress
            // 
            this.TbToAddress.Location = new System.Drawing.Point(96, 108);
            this.TbToAddress.Name = "TbToAddress";
            this.TbToAddress.Size = new System.Drawing.Size(100, 20);
            this.TbToAddress.TabIndex = 9;
            // 
            // BtReplicate
            // 
            this.BtReplicate.Location = new System.Drawing.Point(40, 138);
            this.BtReplicate.Name = "BtReplicate";
            this.BtReplicate.Size = new System.Drawing.Size(75, 23);
            this.BtReplicate.TabIndex = 10;
            this.BtReplicate.Text = "Write";
            this.BtReplicate.UseVisualStyleBackColor = true;
            this.BtReplicate.Click += new System.EventHandler(this.BtReplicate_Click);
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(121, 138);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(75, 23);
            this.BtClose.TabIndex = 11;
            this.BtClose.Text = "Close";
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // LbxResult
            // 
            this.LbxResult.FormattingEnabled = true;
            this.LbxResult.Location = new System.Drawing.Point(12, 170);
            this.LbxResult.Name = "LbxResult";
            this.LbxResult.Size = new System.Drawing.Size(220, 134);
            this.LbxResult.TabIndex = 12;
            // 
            // FormSetReplicate
            // 
            this.AcceptButton = this.BtReplicate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BtClose;
            this.ClientSize = new System.Drawing.Size(244, 316);
            this.Controls.Add(this.LbxResult);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.BtReplicate);
            this.Controls.Add(this.TbToAddress);
            this.Controls.Add(this.TbFromAddress);
            this.Controls.Add(this.TbValue);
            this.Controls.Add(this.LbNameValue);
            this.Controls.Add(this.LbRegisterValue);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetReplicate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Replicate value";
            this.Load += new System.EventHandler(this.FormSetReplicate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LbRegisterValue;
        private System.Windows.Forms.Label LbNameValue;
        private System.Windows.Forms.TextBox TbValue;
        private System.Windows.Forms.TextBox TbFromAddress;
        private System.Windows.Forms.TextBox TbToAddress;
        private System.Windows.Forms.Button BtReplicate;
        private System.Windows.Forms.Button BtClose;
        private System.Windows.Forms.ListBox LbxResult;
    }
}
