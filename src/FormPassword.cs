/*
 * Borderless, semi-transparent prompt that reads a masked code. On Enter it looks the code up in
 * FormMain.PASSWORD to set FormMain's program name, company and user; Escape closes without a
 * lookup. Every close resets FormMain.openform to 0.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public class FormPassword : Form
    {
        private GroupBox groupBox5;
        private TextBox TbInputCode;
        private System.ComponentModel.IContainer components = null;

        public FormPassword()
        {
            InitializeComponent();
        }
        private void TbInputCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FormMain.SAVEDATA[7] = TbInputCode.Text;
                // The search skips row 0 because that row supplies the user for each column. For a
                // match at [3,4], the name becomes PASSWORD[3,0], the company PASSWORD[3,1] and
                // the user PASSWORD[0,4]. A later match overwrites an earlier one, and no match
                // leaves the values unchanged.
                for (int row = 1; row < 10; row++)
                {
                    for (int column = 0; column < 6; column++)
                    {
                        if (FormMain.PASSWORD[row, column] == FormMain.SAVEDATA[7])
                        {
                            FormMain.programname = FormMain.PASSWORD[row, 0];
                            FormMain.programcompany = FormMain.PASSWORD[row, 1];
                            FormMain.programuser = FormMain.PASSWORD[0, column];
                        }
                    }
                }
                this.Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void FormPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormMain.openform = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPassword));
            this.groupBox5 = new GroupBox();
            this.TbInputCode = new TextBox();
            this.groupBox5.SuspendLayout();
            base.SuspendLayout();
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.Controls.Add(this.TbInputCode);
            this.groupBox5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
            this.groupBox5.Location = new Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(135, 97);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Input code";
            this.TbInputCode.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.TbInputCode.Location = new Point(20, 39);
            this.TbInputCode.Name = "TbInputCode";
            this.TbInputCode.PasswordChar = '*';
            this.TbInputCode.Size = new Size(90, 20);
            this.TbInputCode.TabIndex = 0;
            this.TbInputCode.KeyDown += new KeyEventHandler(this.TbInputCode_KeyDown);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(163, 121);
            base.Controls.Add(this.groupBox5);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormPassword";
            base.Opacity = 0.8;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change mode";
            base.FormClosed += new FormClosedEventHandler(this.FormPassword_FormClosed);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
