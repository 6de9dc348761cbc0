/*
 * Shows a fixed-size info dialog whose picture and text come from the static picture and message
 * fields. A caller sets those fields before showing the form; the Load handler copies them into
 * the controls, and the OK button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Caldelio
{
	public class FormMMIOChangeinputs : Form
	{
		/// <summary>
		/// These fields are static, so every instance shares them, and values set for one dialog
		/// stay in place for the next.
		/// </summary>
		public static int picture;
		public static string message;
		private Button BtOK;
		private Label LbInfo;
		private ImageList imageList1;
		private PictureBox pictureBox1;
		private System.ComponentModel.IContainer components = null;
		public FormMMIOChangeinputs()
		{
			InitializeComponent();
		}
		private void FormMMIOChangeinputs_Load(object sender, EventArgs e)
		{
			// picture indexes imageList1; an index past its images leaves the picture empty.
			if (FormMMIOChangeinputs.picture < imageList1.Images.Count)
				pictureBox1.BackgroundImage = imageList1.Images[FormMMIOChangeinputs.picture];
			this.Text = FormMMIOChangeinputs.message;
			LbInfo.Text = FormMMIOChangeinputs.message;
			this.Refresh();
		}
		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMMIOChangeinputs));
			this.BtOK = new Button();
			this.LbInfo = new Label();
			this.imageList1 = new ImageList(this.components);
			this.pictureBox1 = new PictureBox();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.BtOK.Dock = DockStyle.Bottom;
			this.BtOK.Location = new Point(0, 191);
			this.BtOK.Name = "BtOK";
			this.BtOK.Size = new Size(234, 23);
			this.BtOK.TabIndex = 1;
			this.BtOK.Text = "OK";
			this.BtOK.UseVisualStyleBackColor = true;
			this.BtOK.Click += new EventHandler(this.button1_Click);
			this.LbInfo.AutoSize = true;
			this.LbInfo.Location = new Point(12, 132);
			this.LbInfo.Name = "LbInfo";
			this.LbInfo.Size = new Size(16, 13);
			this.LbInfo.TabIndex = 2;
			this.LbInfo.Text = "...";
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
			this.pictureBox1.Location = new Point(17, 26);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(200, 90);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(234, 214);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.LbInfo);
			base.Controls.Add(this.BtOK);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximumSize = new Size(250, 250);
			base.MinimumSize = new Size(250, 250);
			base.Name = "FormMMIOChangeinputs";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Info";
			base.Load += new EventHandler(this.FormMMIOChangeinputs_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
