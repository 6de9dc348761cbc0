/*
 * Turns a user's edits to the settings of eight SSRs on a Windows Forms page into bit-masked
 * writes through SetMaskValue. Start-mode combo boxes write to slots 6 and 7, offline-mode combo
 * boxes to slot 5, and the PWM time box to slot 8. The SSR buttons pass that SSR's single bit to
 * SetNegativeValue instead. Every combo-box handler does nothing unless the shared allowwrite flag
 * is set, and the PWM handler puts back the shared lastvalue text when the input is bad.
 * ChangeFormSize pins the window to one size, and Dispose releases the designer components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Caldelio;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F003_fw_0103 : Form
    {
        /// <summary>
        /// For SSR6, bit 0x2000 in slot 6 marks a start setting as used and bit 0x20 in slot 7
        /// holds its on/off state. "None" clears only the slot 6 bit and leaves the slot 7 bit as
        /// it was. Text that matches none of the three choices writes nothing.
        /// </summary>
        private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, changing the selection writes nothing, so text set while
            // it is false stays on the form only.
            if (allowwrite)
            {
                if (CbStartSSR6.Text == "None")
                {
                    SetMaskValue(0x2000, 0x0, 6);
                }
                if (CbStartSSR6.Text == "OC On")
                {
                    // "OC On" needs both writes: the bit in slot 6 that marks the setting as used
                    // and the state bit in slot 7.
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x20, 7);
                }
                if (CbStartSSR6.Text == "OC Off")
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0, 7);
                }
            }
        }

        /// <summary>
        /// Same pattern as SSR6, shifted by one bit: SSR n uses bit n+7 of slot 6 (0x4000 here) and
        /// bit n-1 of slot 7 (0x40 here).
        /// </summary>
        private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR7.Text == "None")
                {
                    SetMaskValue(0x4000, 0x0, 6);
                }
  
                if(CbStartSSR7.Text == "OC On")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x40, 7);
                }
                if (CbStartSSR7.Text == "OC Off")
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0, 7);
                }
            }
        }

        /// <summary>
        /// SSR8 takes the top bit, 0x8000, of slot 6 and bit 0x80 of slot 7.
        /// </summary>
        private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR8.Text == "None")
                {
                    SetMaskValue(0x8000, 0x0, 6);
                }
                if (CbStartSSR8.Text == "OC On")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x80, 7);
                }
                if (CbStartSSR8.Text == "OC Off")
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0, 7);
                }
            }
        }
        /// <summary>
        /// Each button passes only its own SSR's bit, 1 shifted left by n-1, so SSR5 gives 0x0010.
        /// Unlike the combo boxes, the buttons are not gated by allowwrite.
        /// </summary>
        private void BtSSR1_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0001);
        }

        private void BtSSR2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0002);
        }

        private void BtSSR3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0004);
        }

        private void BtSSR4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0008);
        }

        private void BtSSR5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0010);
        }

        private void BtSSR6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0020);
        }

        private void BtSSR7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0040);
        }

        private void BtSSR8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0080);
        }

        /// <summary>
        /// Offline settings pack both bits for one SSR into slot 5: bit n-1 of the low byte marks
        /// the setting as used and bit n+7 of the high byte holds on/off. For SSR1, "OC On" writes
        /// 0x0101 and "OC Off" writes 0x0001 under mask 0x0101. "None" masks only 0x0001, so bit 8
        /// keeps its old value.
        /// </summary>
        private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR1.Text == "None")
                {
                    SetMaskValue(0x0001, 0x0, 5);
                }
                if (CbOfflineSSR1.Text == "OC On")
                {
                    SetMaskValue(0x0101, 0x0101, 5);
                }
                if (CbOfflineSSR1.Text == "OC Off")
                {
                    SetMaskValue(0x0101, 0x0001, 5);
                }
            }
        }

        private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR2.Text == "None")
                {
                    SetMaskValue(0x0002, 0x0, 5);
                }
                if (CbOfflineSSR2.Text == "OC On")
                {
                    SetMaskValue(0x0202, 0x0202, 5);
                }
                if (CbOfflineSSR2.Text == "OC Off")
                {
                    SetMaskValue(0x0202, 0x0002, 5);
                }
            }
        }

        private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR3.Text == "None")
                {
                    SetMaskValue(0x0004, 0x0, 5);
                }
                if (CbOfflineSSR3.Text == "OC On")
                {
                    SetMaskValue(0x0404, 0x0404, 5);
                }
                if (CbOfflineSSR3.Text == "OC Off")
                {
                    SetMaskValue(0x0404, 0x0004, 5);
                }
            }
        }

        private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR4.Text == "None")
                {
                    SetMaskValue(0x0008, 0x0, 5);
                }
                if (CbOfflineSSR4.Text == "OC On")
                {
                    SetMaskValue(0x0808, 0x0808, 5);
                }
                if (CbOfflineSSR4.Text == "OC Off")
                {
                    SetMaskValue(0x0808, 0x0008, 5);
                }
            }
        }

        private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR5.Text == "None")
                {
                    SetMaskValue(0x0010, 0x0, 5);
                }
                if (CbOfflineSSR5.Text == "OC On")
                {
                    SetMaskValue(0x1010, 0x1010, 5);
                }
                if (CbOfflineSSR5.Text == "OC Off")
                {
                    SetMaskValue(0x1010, 0x0010, 5);
                }
            }
        }

        /// <summary>
        /// Worked case: mask 0x2020 covers bits 5 and 13. "OC Off" writes 0x0020, which leaves bit
        /// 5 set and clears bit 13.
        /// </summary>
        private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR6.Text == "None")
                {
                    SetMaskValue(0x0020, 0x0, 5);
                }
                if (CbOfflineSSR6.Text == "OC On")
                {
                    SetMaskValue(0x2020, 0x2020, 5);
                }
                if (CbOfflineSSR6.Text == "OC Off")
                {
                    SetMaskValue(0x2020, 0x0020, 5);
                }
            }
        }

        private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR7.Text == "None")
                {
                    SetMaskValue(0x0040, 0x0, 5);
                }
                if (CbOfflineSSR7.Text == "OC On")
                {
                    SetMaskValue(0x4040, 0x4040, 5);
                }
                if (CbOfflineSSR7.Text == "OC Off")
                {
                    SetMaskValue(0x4040, 0x0040, 5);
                }
            }
        }

        private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR8.Text == "None")
                {
                    SetMaskValue(0x0080, 0x0, 5);
                }
                if (CbOfflineSSR8.Text == "OC On")
                {
                    SetMaskValue(0x8080, 0x8080, 5);
                }
                if (CbOfflineSSR8.Text == "OC Off")
                {
                    SetMaskValue(0x8080, 0x0080, 5);
                }
            }
        }

        /// <summary>
        /// The time is kept in tenths. The valid range 0.1 to 6553.5, scaled by 10, gives 1 to
        /// 65535, which fits the 16-bit value written into slot 8 under the full mask 65535. For
        /// example, 12.5 becomes 125.
        /// </summary>
        private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) || (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                    else
                    {
                        // Multiplying by 10 can leave a tiny binary fraction. Convert.ToUInt16
                        // rounds to the nearest whole number rather than cutting off the fraction,
                        // so the intended tenth survives.
                        double num = Convert.ToDouble(CbPWMTime.Text) * 10;
                        SetMaskValue(65535, Convert.ToUInt16(num), 8);
                    }
                }
                catch (Exception ex)
                {
                    // Text that fails to parse lands in this catch. Empty text, such as a box the
                    // user has just cleared, is let pass with no warning and no write. Any other
                    // text gets the warning and lastvalue is put back.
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
        /// Width gets FormMain.BorderWidth added, but height is used as given. Setting the minimum
        /// and the maximum to the same size stops the user from resizing. Size is set last so the
        /// window takes that size at once.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no component that needs disposing. It is
            // disposed only when disposing is true, which is the call from Dispose() and not the
            // one from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // base.Dispose runs in both cases so the form's window handle and child controls are
            // released.
            base.Dispose(disposing);
        }
    }
}
