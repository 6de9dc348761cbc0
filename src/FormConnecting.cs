/*
 * Defines a borderless, 80 percent opaque window centered on screen that shows only the text
 * Connecting...; it has no buttons or handlers, so the code that shows it must also close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public class FormConnecting : Form
    {
        private Label label1;

        private IContainer components = null;

        public FormConnecting()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(55, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Connecting...";
            // 
            // FormConnecting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(183, 61);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormConnecting";
            this.Opacity = 0.8;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Connecting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
