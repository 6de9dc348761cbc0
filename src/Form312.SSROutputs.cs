/*
 * Turns the SSR output controls of Form312 into bit-level calls. Each start and offline combo box
 * maps its "None", "OC On" or "OC Off" text to a mask and value, and passes them to SetMaskValue
 * with a group number of 5, 6, 7 or 8. Each SSR button passes its own single bit to
 * SetNegativeValue. The PWM time box is range-checked and passed in tenths. Every combo handler
 * does nothing unless the shared allowwrite flag is set, and the form also fixes its window size
 * and disposes its designer components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form312 : Form
    {
        /// <summary>
        /// SSR7 uses bit 14 (16384) in group 6 to mark that a start state applies, and bit 6 (64)
        /// in group 7 for the state itself. "None" clears only the group 6 bit and leaves group 7
        /// as it was.
        /// </summary>
        private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The three checks are independent ifs, so any other text matches none of them and
                // nothing is passed.
                if (this.CbStartSSR7.Text == "None")
                {
                    this.SetMaskValue(16384L, 0, 6);
                }
                if (this.CbStartSSR7.Text == "OC On")
                {
                    this.SetMaskValue(16384L, 16384, 6);
                    // Group 6 is passed before group 7, so the enable bit goes first.
                    this.SetMaskValue(64L, 64, 7);
                }
                if (this.CbStartSSR7.Text == "OC Off")
                {
                    this.SetMaskValue(16384L, 16384, 6);
                    this.SetMaskValue(64L, 0, 7);
                }
            }
        }

        /// <summary>
        /// Same layout as SSR7, one bit higher: bit 15 (32768) in group 6 and bit 7 (128) in group
        /// 7.
        /// </summary>
        private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbStartSSR8.Text == "None")
                {
                    this.SetMaskValue(32768L, 0, 6);
                }
                if (this.CbStartSSR8.Text == "OC On")
                {
                    this.SetMaskValue(32768L, 32768, 6);
                    this.SetMaskValue(128L, 128, 7);
                }
                if (this.CbStartSSR8.Text == "OC Off")
                {
                    this.SetMaskValue(32768L, 32768, 6);
                    this.SetMaskValue(128L, 0, 7);
                }
            }
        }

        /// <summary>
        /// Each SSR button passes its own bit, 1 shifted left by the SSR number minus one, so SSR1
        /// passes 1 and SSR8 passes 128. Unlike the combo handlers, these do not check allowwrite.
        /// </summary>
        private void BtSSR1_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(1L);
        }

        private void BtSSR2_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(2L);
        }

        private void BtSSR3_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(4L);
        }

        private void BtSSR4_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(8L);
        }

        private void BtSSR5_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(16L);
        }

        private void BtSSR6_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(32L);
        }

        private void BtSSR7_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(64L);
        }

        private void BtSSR8_Click(object sender, EventArgs e)
        {
            this.SetNegativeValue(128L);
        }

        /// <summary>
        /// Offline settings keep two bits per SSR in group 5: bit n-1 as the enable and bit n+7 as
        /// the state. For SSR1 the mask 257 is 256 + 1.
        /// </summary>
        private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR1.Text == "None")
                {
                    // Only the enable bit is in the mask here, so the state bit keeps whatever
                    // value it had.
                    this.SetMaskValue(1L, 0, 5);
                }
                if (this.CbOfflineSSR1.Text == "OC On")
                {
                    this.SetMaskValue(257L, 257, 5);
                }
                if (this.CbOfflineSSR1.Text == "OC Off")
                {
                    // A value of 1 inside mask 257 sets the enable bit and clears the state bit
                    // (256).
                    this.SetMaskValue(257L, 1, 5);
                }
            }
        }

        private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR2.Text == "None")
                {
                    this.SetMaskValue(2L, 0, 5);
                }
                if (this.CbOfflineSSR2.Text == "OC On")
                {
                    // 514 = 512 + 2, which is bits 1 and 9.
                    this.SetMaskValue(514L, 514, 5);
                }
                if (this.CbOfflineSSR2.Text == "OC Off")
                {
                    this.SetMaskValue(514L, 2, 5);
                }
            }
        }

        private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR3.Text == "None")
                {
                    this.SetMaskValue(4L, 0, 5);
                }
                if (this.CbOfflineSSR3.Text == "OC On")
                {
                    this.SetMaskValue(1028L, 1028, 5);
                }
                if (this.CbOfflineSSR3.Text == "OC Off")
                {
                    this.SetMaskValue(1028L, 4, 5);
                }
            }
        }

        private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR4.Text == "None")
                {
                    this.SetMaskValue(8L, 0, 5);
                }
                if (this.CbOfflineSSR4.Text == "OC On")
                {
                    // 2056 = 2048 + 8, which is bits 3 and 11.
                    this.SetMaskValue(2056L, 2056, 5);
                }
                if (this.CbOfflineSSR4.Text == "OC Off")
                {
                    this.SetMaskValue(2056L, 8, 5);
                }
            }
        }

        private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR5.Text == "None")
                {
                    this.SetMaskValue(16L, 0, 5);
                }
                if (this.CbOfflineSSR5.Text == "OC On")
                {
                    this.SetMaskValue(4112L, 4112, 5);
                }
                if (this.CbOfflineSSR5.Text == "OC Off")
                {
                    this.SetMaskValue(4112L, 16, 5);
                }
            }
        }

        private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR6.Text == "None")
                {
                    this.SetMaskValue(32L, 0, 5);
                }
                if (this.CbOfflineSSR6.Text == "OC On")
                {
                    this.SetMaskValue(8224L, 8224, 5);
                }
                if (this.CbOfflineSSR6.Text == "OC Off")
                {
                    this.SetMaskValue(8224L, 32, 5);
                }
            }
        }

        private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR7.Text == "None")
                {
                    this.SetMaskValue(64L, 0, 5);
                }
                if (this.CbOfflineSSR7.Text == "OC On")
                {
                    // 16448 = 16384 + 64, which is bits 6 and 14. Bit 14 also appears in the SSR7
                    // start handler, but that one passes group 6 rather than 5.
                    this.SetMaskValue(16448L, 16448, 5);
                }
                if (this.CbOfflineSSR7.Text == "OC Off")
                {
                    this.SetMaskValue(16448L, 64, 5);
                }
            }
        }

        private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbOfflineSSR8.Text == "None")
                {
                    this.SetMaskValue(128L, 0, 5);
                }
                if (this.CbOfflineSSR8.Text == "OC On")
                {
                    // 32896 = 32768 + 128, which is bits 7 and 15, the last pair.
                    this.SetMaskValue(32896L, 32896, 5);
                }
                if (this.CbOfflineSSR8.Text == "OC Off")
                {
                    this.SetMaskValue(32896L, 128, 5);
                }
            }
        }

        /// <summary>
        /// Accepts a time from 0.1 to 6553.5 and passes it in tenths to group 8 under a mask of all
        /// 16 bits.
        /// </summary>
        private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(this.CbPWMTime.Text) > 6553.5 ^ Convert.ToDouble(this.CbPWMTime.Text) < 0.1)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        // Restores lastvalue so the box does not keep the rejected entry.
                        this.CbPWMTime.Text = this.lastvalue;
                    }
                    else
                    {
                        // Scaling by ten maps the accepted range to 1 through 65535, which fits
                        // UInt16; for example, 2.5 becomes 25. Convert.ToUInt16 rounds a
                        // fractional result rather than truncating it.
                        double num = Convert.ToDouble(this.CbPWMTime.Text) * 10.0;
                        this.SetMaskValue(65535L, Convert.ToUInt16(num), 8);
                    }
                }
                catch (Exception)
                {
                    // Text that fails to parse lands here. An empty box is exempt, so clearing the
                    // field shows no warning and leaves the box empty.
                    if (!(this.CbPWMTime.Text == ""))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        this.CbPWMTime.Text = this.lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Setting the minimum and maximum to the same size stops the user from resizing the
        /// window. Only the width gets FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            // Size is assigned after both limits are set, so it already lies within them.
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Standard Windows Forms disposal: the components container is released only on an
        /// explicit dispose, not from the finalizer, and the base form always runs its own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
