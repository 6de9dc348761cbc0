/*
 * Event handlers for a form that turn combo box choices for eight SSR outputs, button clicks and a
 * PWM time into register writes through SetMaskValue (mask, value, register index) and
 * SetNegativeValue. The Start and Offline combo handlers and the PWM handler write only while the
 * shared allowwrite flag is true. The SSR buttons write whatever that flag holds. Start choices go
 * to registers 6 and 7, Offline choices to register 5, and the PWM time to register 8.
 * ChangeFormSize locks the window to a fixed size, and Dispose releases designer components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_0034_fw_0101 : Form
    {
        /// <summary>
        /// SSR6 uses bit 13 (8192) of register 6 as its start enable and bit 5 (32) of register 7
        /// as its on/off state. SSR7 and SSR8 follow the same pattern one bit higher each time. The
        /// pattern is SSRn at bit n+7 in register 6 and bit n-1 in register 7.
        /// </summary>
        private void CbStartSSR6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // The three checks are separate ifs rather than else-if. Since they compare exact
                // texts, at most one matches, and any other text writes nothing.
                if (CbStartSSR6.Text == ("None"))
                {
                    // "None" clears only the enable bit. The on/off bit in register 7 keeps its
                    // previous value.
                    SetMaskValue(8192, 0, 6);
                }

                if (CbStartSSR6.Text == ("OC On"))
                {
                    // Both "OC" choices set the enable bit first. The second write then sets bit 5
                    // of register 7 for "OC On" or clears it for "OC Off".
                    SetMaskValue(8192, 8192, 6);
                    SetMaskValue(32, 32, 7);
                }

                if (CbStartSSR6.Text == ("OC Off"))
                {
                    SetMaskValue(8192, 8192, 6);
                    SetMaskValue(32, 0, 7);
                }
            }
        }

        private void CbStartSSR7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartSSR7.Text == ("None"))
                {
                    SetMaskValue(16384, 0, 6);
                }

                if (CbStartSSR7.Text == ("OC On"))
                {
                    SetMaskValue(16384, 16384, 6);
                    SetMaskValue(64, 64, 7);
                }

                if (CbStartSSR7.Text == ("OC Off"))
                {
                    SetMaskValue(16384, 16384, 6);
                    SetMaskValue(64, 0, 7);
                }
            }
        }

        private void CbStartSSR8_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbStartSSR8.Text == ("None"))
                {
                    SetMaskValue(32768, 0, 6);
                }

                if (CbStartSSR8.Text == ("OC On"))
                {
                    SetMaskValue(32768, 32768, 6);
                    SetMaskValue(128, 128, 7);
                }

                if (CbStartSSR8.Text == ("OC Off"))
                {
                    SetMaskValue(32768, 32768, 6);
                    SetMaskValue(128, 0, 7);
                }
            }
        }

        /// <summary>
        /// Each SSR button passes its own single bit, 1 &lt;&lt; (n-1), so SSR1 is 1 and SSR8 is
        /// 128. These handlers do not check allowwrite.
        /// </summary>
        private void BtSSR1_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(1);
        }

        private void BtSSR2_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(2);

        }

        private void BtSSR3_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(4);

        }

        private void BtSSR4_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(8);

        }

        private void BtSSR5_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(16);

        }

        private void BtSSR6_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(32);

        }

        private void BtSSR7_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(64);

        }

        private void BtSSR8_Click(System.Object sender, System.EventArgs e)
        {
            SetNegativeValue(128);

        }

        /// <summary>
        /// Offline settings for all eight SSRs share register 5. For SSRn, bit n-1 is the enable
        /// and bit n+7 is the on/off state, so SSR1 uses 1 and 256.
        /// </summary>
        private void CbOfflineSSR1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR1.Text == ("None"))
                {
                    // "None" masks only the enable bit (1), which leaves the state bit 256 as it
                    // was.
                    SetMaskValue(1, 0, 5);
                }

                if (CbOfflineSSR1.Text == ("OC On"))
                {
                    // The combined mask 257 is 256 + 1, so both bits are written together. With
                    // value 257 the enable and state bits are both set.
                    SetMaskValue(257, 257, 5);
                }

                if (CbOfflineSSR1.Text == ("OC Off"))
                {
                    // Value 1 under mask 257 sets the enable bit and clears the state bit 256 in
                    // one write.
                    SetMaskValue(257, 1, 5);
                }
            }
        }

        private void CbOfflineSSR2_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR2.Text == ("None"))
                {
                    SetMaskValue(2, 0, 5);
                }

                if (CbOfflineSSR2.Text == ("OC On"))
                {
                    SetMaskValue(514, 514, 5);
                }

                if (CbOfflineSSR2.Text == ("OC Off"))
                {
                    SetMaskValue(514, 2, 5);
                }
            }
        }

        private void CbOfflineSSR3_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR3.Text == ("None"))
                {
                    SetMaskValue(4, 0, 5);
                }

                if (CbOfflineSSR3.Text == ("OC On"))
                {
                    SetMaskValue(1028, 1028, 5);
                }

                if (CbOfflineSSR3.Text == ("OC Off"))
                {
                    SetMaskValue(1028, 4, 5);
                }
            }
        }

        private void CbOfflineSSR4_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR4.Text == ("None"))
                {
                    SetMaskValue(8, 0, 5);
                }

                if (CbOfflineSSR4.Text == ("OC On"))
                {
                    SetMaskValue(2056, 2056, 5);
                }

                if (CbOfflineSSR4.Text == ("OC Off"))
                {
                    SetMaskValue(2056, 8, 5);
                }
            }
        }

        private void CbOfflineSSR5_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR5.Text == ("None"))
                {
                    SetMaskValue(16, 0, 5);
                }

                if (CbOfflineSSR5.Text == ("OC On"))
                {
                    SetMaskValue(4112, 4112, 5);
                }

                if (CbOfflineSSR5.Text == ("OC Off"))
                {
                    SetMaskValue(4112, 16, 5);
                }
            }
        }

        private void CbOfflineSSR6_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR6.Text == ("None"))
                {
                    SetMaskValue(32, 0, 5);
                }

                if (CbOfflineSSR6.Text == ("OC On"))
                {
                    SetMaskValue(8224, 8224, 5);
                }

                if (CbOfflineSSR6.Text == ("OC Off"))
                {
                    SetMaskValue(8224, 32, 5);
                }
            }
        }

        private void CbOfflineSSR7_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR7.Text == ("None"))
                {
                    SetMaskValue(64, 0, 5);
                }

                if (CbOfflineSSR7.Text == ("OC On"))
                {
                    SetMaskValue(16448, 16448, 5);
                }

                if (CbOfflineSSR7.Text == ("OC Off"))
                {
                    SetMaskValue(16448, 64, 5);
                }
            }
        }

        private void CbOfflineSSR8_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbOfflineSSR8.Text == ("None"))
                {
                    SetMaskValue(128, 0, 5);
                }

                if (CbOfflineSSR8.Text == ("OC On"))
                {
                    // For SSR8 the combined mask is 32896, which is 32768 + 128.
                    SetMaskValue(32896, 32896, 5);
                }

                if (CbOfflineSSR8.Text == ("OC Off"))
                {
                    SetMaskValue(32896, 128, 5);
                }
            }
        }

        private void CbPWMTime_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // The range 0.1 to 6553.5 matches the scaling below, because times ten gives 1
                    // to 65535, which fits a UInt16. The non-short-circuit | parses the text
                    // twice, and a text that does not parse throws before either comparison is
                    // used.
                    if (Convert.ToDouble(CbPWMTime.Text) > 6553.5 | Convert.ToDouble(CbPWMTime.Text) < 0.1)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        // An out-of-range entry puts the text back to lastvalue instead of writing
                        // anything.
                        CbPWMTime.Text = lastvalue;
                    }
                    else
                    {
                        // The value is scaled to tenths, so 2.5 becomes 25. Convert.ToUInt16
                        // rounds to the nearest integer with ties to even, so 1.25 gives 12.5,
                        // which becomes 12.
                        double iValue = Convert.ToDouble(CbPWMTime.Text) * 10;
                        // The mask 65535 covers the whole 16-bit register 8.
                        SetMaskValue(65535, Convert.ToUInt16(iValue), 8);
                    }

                }
                catch (Exception)
                {
                    // An empty text is skipped without a warning, which lets the user clear the
                    // field while typing. Any other text that does not parse shows the warning and
                    // is reverted to lastvalue.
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

        private void ChangeFormSize(int width, int height)
        {
            // FormMain.BorderWidth is added to the width only, and the height is used as given.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            // Setting the maximum equal to the minimum stops the user from resizing. Size is
            // assigned last so the form takes that fixed size within the new limits.
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;

        }

        protected override void Dispose(bool disposing)
        {
            // components is released only during explicit disposal (disposing true) and only when
            // it exists. The base class is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }

}
