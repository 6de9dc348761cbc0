/*
 * Turns the SSR settings chosen on this form into masked writes. Each start and offline combo box,
 * and the PWM time box, turns its selection into one or two SetMaskValue calls, each giving a
 * mask, a value and a slot number. Each SSR button passes that SSR's single bit to
 * SetNegativeValue. In every handler here, SSR n uses bit n-1 in the low byte and, where a second
 * bit is needed, bit n+7 in the high byte. Combo handlers write only while allowwrite is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_8033_fw_0101 : Form
    {
        #region Methods
        /// <summary>
        /// Maps the start choice for SSR6 onto bit 0x2000 (bit 13) of slot 6, and for the two OC
        /// choices also onto bit 32 (bit 5) of slot 7.
        /// </summary>
        private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a selection change writes nothing.
            if (allowwrite)
            {

                // The three text checks exclude each other, so at most one branch runs. Any other
                // text leaves both slots untouched.
                if (CbStartSSR6.Text == "None")
                {
                    // "None" clears only the slot 6 bit and leaves the slot 7 bit at whatever it
                    // last held.
                    SetMaskValue(0x2000, 0, 6);
                }
                if (CbStartSSR6.Text == "OC On")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    // The mask equals the value here, so bit 32 of slot 7 is set; the "OC Off"
                    // branch passes value 0 under the same mask to clear it.
                    SetMaskValue(32, 32, 7);
                }
                if (CbStartSSR6.Text == "OC Off")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(32, 0, 7);
                }

            }


        }

        /// <summary>
        /// Same scheme as SSR6, shifted one bit: 0x4000 (bit 14) in slot 6 and 64 (bit 6) in slot
        /// 7.
        /// </summary>
        private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbStartSSR7.Text == "None")
                {
                    SetMaskValue(0x4000, 0, 6);
                }
                if (CbStartSSR7.Text == "OC On")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(64, 64, 7);
                }
                if (CbStartSSR7.Text == "OC Off")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(64, 0, 7);
                }

            }


        }

        /// <summary>
        /// Same scheme again for SSR8: 0x8000 (bit 15) in slot 6 and 128 (bit 7) in slot 7.
        /// </summary>
        private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbStartSSR8.Text == "None")
                {
                    SetMaskValue(0x8000, 0, 6);
                }
                if (CbStartSSR8.Text == "OC On")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(128, 128, 7);
                }
                if (CbStartSSR8.Text == "OC Off")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(128, 0, 7);
                }

            }


        }

        /// <summary>
        /// Each SSR button passes 1 &lt;&lt; (n - 1), from SSR1 = 1 up to SSR8 = 0x80, and does not
        /// check allowwrite.
        /// </summary>
        private void BtSSR1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(1);
        }

        private void BtSSR2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(2);
        }

        private void BtSSR3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(4);
        }

        private void BtSSR4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(8);
        }

        private void BtSSR5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x10);
        }

        private void BtSSR6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x20);
        }

        private void BtSSR7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x40);
        }

        private void BtSSR8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x80);
        }

        /// <summary>
        /// Offline settings use a single slot, 5. Bit n-1 enables the SSR and bit n+7 holds its OC
        /// flag, so for SSR1 the combined mask is 0x101.
        /// </summary>
        private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR1.Text == "None")
                {
                    // "None" clears only the low enable bit, so the high OC bit keeps its previous
                    // state.
                    SetMaskValue(1, 0, 5);
                }
                if (CbOfflineSSR1.Text == "OC On")
                {
                    SetMaskValue(0x101, 0x101, 5);
                }
                if (CbOfflineSSR1.Text == "OC Off")
                {
                    // Mask 0x101 with value 1 sets the enable bit and clears the OC bit in one
                    // write.
                    SetMaskValue(0x101, 1, 5);
                }

            }


        }

        private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR2.Text == "None")
                {
                    SetMaskValue(2, 0, 5);
                }
                if (CbOfflineSSR2.Text == "OC On")
                {
                    SetMaskValue(0x202, 0x202, 5);
                }
                if (CbOfflineSSR2.Text == "OC Off")
                {
                    SetMaskValue(0x202, 2, 5);
                }

            }



        }

        private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR3.Text == "None")
                {
                    SetMaskValue(4, 0, 5);
                }
                if (CbOfflineSSR3.Text == "OC On")
                {
                    SetMaskValue(0x404, 0x404, 5);
                }
                if (CbOfflineSSR3.Text == "OC Off")
                {
                    // For SSR3 the mask 0x404 covers bit 2 (0x004) and bit 10 (0x400). Value 4
                    // sets the first and clears the second.
                    SetMaskValue(0x404, 4, 5);
                }

            }



        }

        private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR4.Text == "None")
                {
                    SetMaskValue(8, 0, 5);
                }
                if (CbOfflineSSR4.Text == "OC On")
                {
                    SetMaskValue(0x808, 0x808, 5);
                }
                if (CbOfflineSSR4.Text == "OC Off")
                {
                    SetMaskValue(0x808, 8, 5);
                }

            }



        }

        private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR5.Text == "None")
                {
                    SetMaskValue(0x10, 0, 5);
                }
                if (CbOfflineSSR5.Text == "OC On")
                {
                    SetMaskValue(0x1010, 0x1010, 5);
                }
                if (CbOfflineSSR5.Text == "OC Off")
                {
                    SetMaskValue(0x1010, 0x10, 5);
                }

            }



        }

        private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR6.Text == "None")
                {
                    SetMaskValue(0x20, 0, 5);
                }
                if (CbOfflineSSR6.Text == "OC On")
                {
                    SetMaskValue(0x2020, 0x2020, 5);
                }
                if (CbOfflineSSR6.Text == "OC Off")
                {
                    SetMaskValue(0x2020, 0x20, 5);
                }

            }



        }

        private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR7.Text == "None")
                {
                    SetMaskValue(0x40, 0, 5);
                }
                if (CbOfflineSSR7.Text == "OC On")
                {
                    SetMaskValue(0x4040, 0x4040, 5);
                }
                if (CbOfflineSSR7.Text == "OC Off")
                {
                    SetMaskValue(0x4040, 0x40, 5);
                }

            }



        }

        private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                if (CbOfflineSSR8.Text == "None")
                {
                    SetMaskValue(0x80, 0, 5);
                }
                if (CbOfflineSSR8.Text == "OC On")
                {
                    SetMaskValue(0x8080, 0x8080, 5);
                }
                if (CbOfflineSSR8.Text == "OC Off")
                {
                    SetMaskValue(0x8080, 0x80, 5);
                }

            }



        }

        /// <summary>
        /// Stores the PWM time in tenths as a 16-bit value in slot 8, replacing all 16 bits through
        /// mask 0xffff.
        /// </summary>
        private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbPWMTime.Text) > 6553.5 || Convert.ToDouble(CbPWMTime.Text) < 0.1)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        // An out-of-range entry is rejected and the box is put back to lastvalue;
                        // nothing is written.
                        CbPWMTime.Text = lastvalue;
                    }

                    else
                    {
                        // Scaling by ten turns 12.3 into 123. The bounds map to 1 and 65535, the
                        // full UInt16 range, and Convert.ToUInt16 rounds any remaining fraction to
                        // the nearest integer.
                        double temp = Convert.ToDouble(CbPWMTime.Text) * 10;
                        SetMaskValue(0xffff, Convert.ToUInt16(temp), 8);
                    }
                }
                catch (Exception)
                {
                    // An empty box also fails to parse but is ignored without a warning, so
                    // clearing the field leaves the stored value and lastvalue as they were.
                    if (CbPWMTime.Text == "")
                    {

                    }

                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        CbPWMTime.Text = lastvalue;
                    }

                }
            }


        }


        /// <summary>
        /// Locks the form to one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only; the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the form holds no designer-created components;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods
    }
}
