using System;

namespace Caldelio
{
    partial class FormR430_fw_0101
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox CbLDI8;
        private System.Windows.Forms.ComboBox CbLDI7;
        private System.Windows.Forms.ComboBox CbLDI6;
        private System.Windows.Forms.ComboBox CbLDI9;
        private System.Windows.Forms.ComboBox CbLDI16;
        private System.Windows.Forms.ComboBox CbLDI12;
        private System.Windows.Forms.ComboBox CbLDI15;
        private System.Windows.Forms.ComboBox CbLDI11;
        private System.Windows.Forms.ComboBox CbLDI14;
        private System.Windows.Forms.ComboBox CbLDI13;
        private System.Windows.Forms.ComboBox CbLDI10;
        private System.Windows.Forms.ComboBox CbLDI25;
        private System.Windows.Forms.ComboBox CbLDI32;
        private System.Windows.Forms.ComboBox CbLDI28;
        private System.Windows.Forms.ComboBox CbLDI31;
        private System.Windows.Forms.ComboBox CbLDI27;
        private System.Windows.Forms.ComboBox CbLDI30;
        private System.Windows.Forms.ComboBox CbLDI29;
        private System.Windows.Forms.ComboBox CbLDI26;
        private System.Windows.Forms.ComboBox CbLDI17;
        private System.Windows.Forms.ComboBox CbLDI24;
        private System.Windows.Forms.ComboBox CbLDI20;
        private System.Windows.Forms.ComboBox CbLDI23;
        private System.Windows.Forms.ComboBox CbLDI19;
        private System.Windows.Forms.ComboBox CbLDI22;
        private System.Windows.Forms.ComboBox CbLDI21;
        private System.Windows.Forms.ComboBox CbLDI18;

        private bool allowwrite;

        private void CbLDI6_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI6.Text == @"Disabled")
                {
                    SetMaskValue(0x20, 0, 10);
                }

                if (CbLDI6.Text == @"Log(0)")
                {
                    SetMaskValue(0x20, 0x20, 10);
                    SetMaskValue(0x20, 0, 8);
                }

                if (CbLDI6.Text == @"Log(1)")
                {
                    SetMaskValue(0x20, 0x20, 10);
                    SetMaskValue(0x20, 0x20, 8);
                }
            }

        }

        private void CbLDI7_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI7.Text == @"Disabled")
                {
                    SetMaskValue(0x40, 0, 10);
                }

                if (CbLDI7.Text == @"Log(0)")
                {
                    SetMaskValue(0x40, 0x40, 10);
                    SetMaskValue(0x40, 0, 8);
                }

                if (CbLDI7.Text == @"Log(1)")
                {
                    SetMaskValue(0x40, 0x40, 10);
                    SetMaskValue(0x40, 0x40, 8);
                }
            }

        }

        private void CbLDI8_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI8.Text == @"Disabled")
                {
                    SetMaskValue(0x80, 0, 10);
                }

                if (CbLDI8.Text == @"Log(0)")
                {
                    SetMaskValue(0x80, 0x80, 10);
                    SetMaskValue(0x80, 0, 8);
                }

                if (CbLDI8.Text == @"Log(1)")
                {
                    SetMaskValue(0x80, 0x80, 10);
                    SetMaskValue(0x80, 0x80, 8);
                }
            }

        }

        private void CbLDI9_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI9.Text == @"Disabled")
                {
                    SetMaskValue(0x100, 0, 10);
                }

                if (CbLDI9.Text == @"Log(0)")
                {
                    SetMaskValue(0x100, 0x100, 10);
                    SetMaskValue(0x100, 0, 8);
                }

                if (CbLDI9.Text == @"Log(1)")
                {
                    SetMaskValue(0x100, 0x100, 10);
                    SetMaskValue(0x100, 0x100, 8);
                }
            }

        }

        private void CbLDI10_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI10.Text == @"Disabled")
                {
                    SetMaskValue(0x200, 0, 10);
                }

                if (CbLDI10.Text == @"Log(0)")
                {
                    SetMaskValue(0x200, 0x200, 10);
                    SetMaskValue(0x200, 0, 8);
                }

                if (CbLDI10.Text == @"Log(1)")
                {
                    SetMaskValue(0x200, 0x200, 10);
                    SetMaskValue(0x200, 0x200, 8);
                }
            }

        }

        private void CbLDI11_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI11.Text == @"Disabled")
                {
                    SetMaskValue(0x400, 0, 10);
                }

                if (CbLDI11.Text == @"Log(0)")
                {
                    SetMaskValue(0x400, 0x400, 10);
                    SetMaskValue(0x400, 0, 8);
                }

                if (CbLDI11.Text == @"Log(1)")
                {
                    SetMaskValue(0x400, 0x400, 10);
                    SetMaskValue(0x400, 0x400, 8);
                }
            }

        }

        private void CbLDI12_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI12.Text == @"Disabled")
                {
                    SetMaskValue(0x800, 0, 10);
                }

                if (CbLDI12.Text == @"Log(0)")
                {
                    SetMaskValue(0x800, 0x800, 10);
                    SetMaskValue(0x800, 0, 8);
                }

                if (CbLDI12.Text == @"Log(1)")
                {
                    SetMaskValue(0x800, 0x800, 10);
                    SetMaskValue(0x800, 0x800, 8);
                }
            }

        }

        private void CbLDI13_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI13.Text == @"Disabled")
                {
                    SetMaskValue(0x1000, 0, 10);
                }

                if (CbLDI13.Text == @"Log(0)")
                {
                    SetMaskValue(0x1000, 0x1000, 10);
                    SetMaskValue(0x1000, 0, 8);
                }

                if (CbLDI13.Text == @"Log(1)")
                {
                    SetMaskValue(0x1000, 0x1000, 10);
                    SetMaskValue(0x1000, 0x1000, 8);
                }
            }

        }

        private void CbLDI14_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI14.Text == @"Disabled")
                {
                    SetMaskValue(0x2000, 0, 10);
                }

                if (CbLDI14.Text == @"Log(0)")
                {
                    SetMaskValue(0x2000, 0x2000, 10);
                    SetMaskValue(0x2000, 0, 8);
                }

                if (CbLDI14.Text == @"Log(1)")
                {
                    SetMaskValue(0x2000, 0x2000, 10);
                    SetMaskValue(0x2000, 0x2000, 8);
                }
            }

        }

        private void CbLDI15_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI15.Text == @"Disabled")
                {
                    SetMaskValue(0x4000, 0, 10);
                }

                if (CbLDI15.Text == @"Log(0)")
                {
                    SetMaskValue(0x4000, 0x4000, 10);
                    SetMaskValue(0x4000, 0, 8);
                }

                if (CbLDI15.Text == @"Log(1)")
                {
                    SetMaskValue(0x4000, 0x4000, 10);
                    SetMaskValue(0x4000, 0x4000, 8);
                }
            }

        }

        private void CbLDI16_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI16.Text == @"Disabled")
                {
                    SetMaskValue(0x8000, 0, 10);
                }

                if (CbLDI16.Text == @"Log(0)")
                {
                    SetMaskValue(0x8000, 0x8000, 10);
                    SetMaskValue(0x8000, 0, 8);
                }

                if (CbLDI16.Text == @"Log(1)")
                {
                    SetMaskValue(0x8000, 0x8000, 10);
                    SetMaskValue(0x8000, 0x8000, 8);
                }
            }
        }

        private void CbLDI17_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI17.Text == @"Disabled")
                {
                    SetMaskValue(0x1, 0, 11);
                }

                if (CbLDI17.Text == @"Log(0)")
                {
                    SetMaskValue(0x1, 0x1, 11);
                    SetMaskValue(0x1, 0, 9);
                }

                if (CbLDI17.Text == @"Log(1)")
                {
                    SetMaskValue(0x1, 0x1, 11);
                    SetMaskValue(0x1, 0x1, 9);
                }
            }

        }

        private void CbLDI18_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI18.Text == @"Disabled")
                {
                    SetMaskValue(0x2, 0, 11);
                }

                if (CbLDI18.Text == @"Log(0)")
                {
                    SetMaskValue(0x2, 0x2, 11);
                    SetMaskValue(0x2, 0, 9);
                }

                if (CbLDI18.Text == @"Log(1)")
                {
                    SetMaskValue(0x2, 0x2, 11);
                    SetMaskValue(0x2, 0x2, 9);
                }
            }

        }

        private void CbLDI19_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI19.Text == @"Disabled")
                {
                    SetMaskValue(0x4, 0, 11);
                }

                if (CbLDI19.Text == @"Log(0)")
                {
                    SetMaskValue(0x4, 0x4, 11);
                    SetMaskValue(0x4, 0, 9);
                }

                if (CbLDI19.Text == @"Log(1)")
                {
                    SetMaskValue(0x4, 0x4, 11);
                    SetMaskValue(0x4, 0x4, 9);
                }
            }

        }

        private void CbLDI20_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI20.Text == @"Disabled")
                {
                    SetMaskValue(0x8, 0, 11);
                }

                if (CbLDI20.Text == @"Log(0)")
                {
                    SetMaskValue(0x8, 0x8, 11);
                    SetMaskValue(0x8, 0, 9);
                }

                if (CbLDI20.Text == @"Log(1)")
                {
                    SetMaskValue(0x8, 0x8, 11);
                    SetMaskValue(0x8, 0x8, 9);
                }
            }

        }

        private void CbLDI21_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI21.Text == @"Disabled")
                {
                    SetMaskValue(0x10, 0, 11);
                }

                if (CbLDI21.Text == @"Log(0)")
                {
                    SetMaskValue(0x10, 0x10, 11);
                    SetMaskValue(0x10, 0, 9);
                }

                if (CbLDI21.Text == @"Log(1)")
                {
                    SetMaskValue(0x10, 0x10, 11);
                    SetMaskValue(0x10, 0x10, 9);
                }
            }

        }

        private void CbLDI22_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI22.Text == @"Disabled")
                {
                    SetMaskValue(0x20, 0, 11);
                }

                if (CbLDI22.Text == @"Log(0)")
                {
                    SetMaskValue(0x20, 0x20, 11);
                    SetMaskValue(0x20, 0, 9);
                }

                if (CbLDI22.Text == @"Log(1)")
                {
                    SetMaskValue(0x20, 0x20, 11);
                    SetMaskValue(0x20, 0x20, 9);
                }
            }

        }

        private void CbLDI23_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI23.Text == @"Disabled")
                {
                    SetMaskValue(0x40, 0, 11);
                }

                if (CbLDI23.Text == @"Log(0)")
                {
                    SetMaskValue(0x40, 0x40, 11);
                    SetMaskValue(0x40, 0, 9);
                }

                if (CbLDI23.Text == @"Log(1)")
                {
                    SetMaskValue(0x40, 0x40, 11);
                    SetMaskValue(0x40, 0x40, 9);
                }
            }

        }

        private void CbLDI24_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI24.Text == @"Disabled")
                {
                    SetMaskValue(0x80, 0, 11);
                }

                if (CbLDI24.Text == @"Log(0)")
                {
                    SetMaskValue(0x80, 0x80, 11);
                    SetMaskValue(0x80, 0, 9);
                }

                if (CbLDI24.Text == @"Log(1)")
                {
                    SetMaskValue(0x80, 0x80, 11);
                    SetMaskValue(0x80, 0x80, 9);
                }
            }

        }

        private void CbLDI25_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI25.Text == @"Disabled")
                {
                    SetMaskValue(0x100, 0, 11);
                }

                if (CbLDI25.Text == @"Log(0)")
                {
                    SetMaskValue(0x100, 0x100, 11);
                    SetMaskValue(0x100, 0, 9);
                }

                if (CbLDI25.Text == @"Log(1)")
                {
                    SetMaskValue(0x100, 0x100, 11);
                    SetMaskValue(0x100, 0x100, 9);
                }
            }

        }

        private void CbLDI26_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.allowwrite)
            {
                if (this.CbLDI26.Text == @"Disabled")
                {
                    SetMaskValue(0x200, 0, 11);
                }

                if (CbLDI26.Text == @"Log(0)")
                {
                    SetMaskValue(0x200, 0x200, 11);
                    SetMaskValue(0x200, 0, 9);
                }

                if (CbLDI26.Text == @"Log(1)")
                {
                    SetMaskValue(0x200, 0x200, 11);
                    SetMaskValue(0x200, 0x200, 9);
                }
            }

        }

        private void CbLDI27_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI27.Text == @"Disabled")
                {
                    SetMaskValue(0x400, 0, 11);
                }

                if (CbLDI27.Text == @"Log(0)")
                {
                    SetMaskValue(0x400, 0x400, 11);
                    SetMaskValue(0x400, 0, 9);
                }

                if (CbLDI27.Text == @"Log(1)")
                {
                    SetMaskValue(0x400, 0x400, 11);
                    SetMaskValue(0x400, 0x400, 9);
                }
            }

        }

        private void CbLDI28_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI28.Text == @"Disabled")
                {
                    SetMaskValue(0x800, 0, 11);
                }

                if (CbLDI28.Text == @"Log(0)")
                {
                    SetMaskValue(0x800, 0x800, 11);
                    SetMaskValue(0x800, 0, 9);
                }

                if (CbLDI28.Text == @"Log(1)")
                {
                    SetMaskValue(0x800, 0x800, 11);
                    SetMaskValue(0x800, 0x800, 9);
                }
            }

        }

        private void CbLDI29_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI29.Text == @"Disabled")
                {
                    SetMaskValue(0x1000, 0, 11);
                }

                if (CbLDI29.Text == @"Log(0)")
                {
                    SetMaskValue(0x1000, 0x1000, 11);
                    SetMaskValue(0x1000, 0, 9);
                }

                if (CbLDI29.Text == @"Log(1)")
                {
                    SetMaskValue(0x1000, 0x1000, 11);
                    SetMaskValue(0x1000, 0x1000, 9);
                }
            }

        }

        private void CbLDI30_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI30.Text == @"Disabled")
                {
                    SetMaskValue(0x2000, 0, 11);
                }

                if (CbLDI30.Text == @"Log(0)")
                {
                    SetMaskValue(0x2000, 0x2000, 11);
                    SetMaskValue(0x2000, 0, 9);
                }

                if (CbLDI30.Text == @"Log(1)")
                {
                    SetMaskValue(0x2000, 0x2000, 11);
                    SetMaskValue(0x2000, 0x2000, 9);
                }
            }

        }

        private void CbLDI31_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI31.Text == @"Disabled")
                {
                    SetMaskValue(0x4000, 0, 11);
                }

                if (CbLDI31.Text == @"Log(0)")
                {
                    SetMaskValue(0x4000, 0x4000, 11);
                    SetMaskValue(0x4000, 0, 9);
                }

                if (CbLDI31.Text == @"Log(1)")
                {
                    SetMaskValue(0x4000, 0x4000, 11);
                    SetMaskValue(0x4000, 0x4000, 9);
                }
            }

        }

        private void CbLDI32_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (this.CbLDI32.Text == @"Disabled")
                {
                    SetMaskValue(0x8000, 0, 11);
                }

                if (CbLDI32.Text == @"Log(0)")
                {
                    SetMaskValue(0x8000, 0x8000, 11);
                    SetMaskValue(0x8000, 0, 9);
                }

                if (CbLDI32.Text == @"Log(1)")
                {
                    SetMaskValue(0x8000, 0x8000, 11);
                    SetMaskValue(0x8000, 0x8000, 9);
                }
            }

        }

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

        #endregion
    }
}
