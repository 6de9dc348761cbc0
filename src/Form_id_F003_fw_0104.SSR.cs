/*
 * Turns the SSR choices made in this form's combo boxes and buttons into bit masks passed to
 * SetMaskValue and SetNegativeValue, converts the PWM time text into a tenths count, fixes the
 * window size and disposes owned components. Each combo handler reads the box's Text, does nothing
 * while allowwrite is false, and maps "None", "OC On" and "OC Off" to fixed masks for one SSR
 * number. The start handlers use groups 6 and 7, the offline handlers the low and high byte of
 * group 5, and the PWM handler the full 16 bits of group 8.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion using

namespace Caldelio
{
    public partial class Form_id_F003_fw_0104 : Form
    {
        #region Form

        /// <summary>
        /// SSR6 uses bit 0x2000 of group 6 as its enable and bit 0x0020 of group 7 as its polarity.
        /// Each option sets or clears both, except "None", which clears only the enable and leaves
        /// the polarity bit as it was. The ifs are independent, but the three texts differ, so at
        /// most one branch runs, and any other text changes nothing.
        /// </summary>
        private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR6.Text == "None")
                {
                    SetMaskValue(0x2000, 0, 6);                                                // SSR6 OFF
                }
                if (CbStartSSR6.Text == "OC On")                                        // SSR6 ON
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0x0020, 7);
                }
                if (CbStartSSR6.Text == "OC Off")                                       // SSR6 Inverse
                {
                    SetMaskValue(0x2000, 0x2000, 6);
                    SetMaskValue(0x0020, 0, 7);
                }
            }
        }
        /// <summary>
        /// Same scheme as SSR6, shifted one bit: enable 0x4000 in group 6, polarity 0x0040 in group
        /// 7.
        /// </summary>
        private void CbStartSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR7.Text == "None")
                {
                    SetMaskValue(0x4000, 0, 6);                                                // SSR7 OFF
                }
                if (CbStartSSR7.Text == "OC On")                                        // SSR7 ON
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0x0040, 7);
                }
                if (CbStartSSR7.Text == "OC Off")                                       // SSR7 Inverse
                {
                    SetMaskValue(0x4000, 0x4000, 6);
                    SetMaskValue(0x0040, 0, 7);
                }
            }
        }
        /// <summary>
        /// Same scheme again: enable 0x8000 in group 6, polarity 0x0080 in group 7, the top bit of
        /// each.
        /// </summary>
        private void CbStartSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR8.Text == "None")
                {
                    SetMaskValue(0x8000, 0, 6);                                                // SSR8 OFF
                }
                if (CbStartSSR8.Text == "OC On")                                        // SSR8 ON
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0x0080, 7);
                }
                if (CbStartSSR8.Text == "OC Off")                                       // SSR8 Inverse
                {
                    SetMaskValue(0x8000, 0x8000, 6);
                    SetMaskValue(0x0080, 0, 7);
                }
            }
        }

        /// <summary>
        /// Each SSR button passes a single bit, 1 &lt;&lt; (n - 1), so SSR1 gives 1 and SSR8 gives
        /// 128. These handlers do not check allowwrite.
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
            SetNegativeValue(16);
        }
        private void BtSSR6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(32);
        }
        private void BtSSR7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(64);
        }
        private void BtSSR8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(128);
        }

        /// <summary>
        /// Offline settings share group 5: the low byte holds one enable bit per SSR and the high
        /// byte the matching polarity bit eight places higher. For SSR1 these are 0x0001 and
        /// 0x0100. "OC On" sets both (0x0101), "OC Off" sets the enable and clears the polarity
        /// (mask 0x0101, value 0x0001), and "None" clears only the enable.
        /// </summary>
        private void CbOfflineSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR1.Text == "None")
                {
                    // Only the enable bit is in this mask, so the polarity bit in the high byte
                    // keeps its last value.
                    SetMaskValue(0x0001, 0, 5);                                                // SSR1 OFF
                }
                if (CbOfflineSSR1.Text == "OC On")                                        // SSR1 ON
                {
                    SetMaskValue(0x0101, 0x0101, 5);
                }
                if (CbOfflineSSR1.Text == "OC Off")                                       // SSR1 Inverse
                {
                    SetMaskValue(0x0101, 0x0001, 5);
                }
            }
        }
        /// <summary>
        /// Same layout for SSR2: enable 0x0002, polarity 0x0200.
        /// </summary>
        private void CbOfflineSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, 5);                                                // SSR2 OFF
                }
                if (CbOfflineSSR2.Text == "OC On")                                        // SSR2 ON
                {
                    SetMaskValue(0x0202, 0x0202, 5);
                }
                if (CbOfflineSSR2.Text == "OC Off")                                       // SSR2 Inverse
                {
                    SetMaskValue(0x0202, 0x0002, 5);
                }
            }
        }
        /// <summary>
        /// SSR3: enable 0x0004, polarity 0x0400.
        /// </summary>
        private void CbOfflineSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, 5);                                                // SSR3 OFF
                }
                if (CbOfflineSSR3.Text == "OC On")                                        // SSR3 ON
                {
                    SetMaskValue(0x0404, 0x0404, 5);
                }
                if (CbOfflineSSR3.Text == "OC Off")                                       // SSR3 Inverse
                {
                    SetMaskValue(0x0404, 0x0004, 5);
                }
            }
        }
        /// <summary>
        /// SSR4: enable 0x0008, polarity 0x0800.
        /// </summary>
        private void CbOfflineSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, 5);                                                // SSR4 OFF
                }
                if (CbOfflineSSR4.Text == "OC On")                                        // SSR4 ON
                {
                    SetMaskValue(0x0808, 0x0808, 5);
                }
                if (CbOfflineSSR4.Text == "OC Off")                                       // SSR4 Inverse
                {
                    SetMaskValue(0x0808, 0x0008, 5);
                }
            }
        }
        /// <summary>
        /// SSR5: enable 0x0010, polarity 0x1000.
        /// </summary>
        private void CbOfflineSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, 5);                                                // SSR5 OFF
                }
                if (CbOfflineSSR5.Text == "OC On")                                        // SSR5 ON
                {
                    SetMaskValue(0x1010, 0x1010, 5);
                }
                if (CbOfflineSSR5.Text == "OC Off")                                       // SSR5 Inverse
                {
                    SetMaskValue(0x1010, 0x0010, 5);
                }
            }
        }
        /// <summary>
        /// SSR6: enable 0x0020, polarity 0x2000.
        /// </summary>
        private void CbOfflineSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, 5);                                                // SSR6 OFF
                }
                if (CbOfflineSSR6.Text == "OC On")                                        // SSR6 ON
                {
                    SetMaskValue(0x2020, 0x2020, 5);
                }
                if (CbOfflineSSR6.Text == "OC Off")                                       // SSR6 Inverse
                {
                    SetMaskValue(0x2020, 0x0020, 5);
                }
            }
        }
        /// <summary>
        /// SSR7: enable 0x0040, polarity 0x4000.
        /// </summary>
        private void CbOfflineSSR7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, 5);                                                // SSR7 OFF
                }
                if (CbOfflineSSR7.Text == "OC On")                                        // SSR7 ON
                {
                    SetMaskValue(0x4040, 0x4040, 5);
                }
                if (CbOfflineSSR7.Text == "OC Off")                                       // SSR7 Inverse
                {
                    SetMaskValue(0x4040, 0x0040, 5);
                }
            }
        }
        /// <summary>
        /// SSR8: enable 0x0080, polarity 0x8000, the top bit of each byte.
        /// </summary>
        private void CbOfflineSSR8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbOfflineSSR8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, 5);                                                // SSR8 OFF
                }
                if (CbOfflineSSR8.Text == "OC On")                                        // SSR8 ON
                {
                    SetMaskValue(0x8080, 0x8080, 5);
                }
                if (CbOfflineSSR8.Text == "OC Off")                                       // SSR8 Inverse
                {
                    SetMaskValue(0x8080, 0x0080, 5);
                }
            }
        }

        private void CbPWMTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The two comparisons cannot both be true, so the XOR acts as OR here and
                    // rejects anything outside the range. For example, 7000 fails the first test
                    // and 0.05 fails the second.
                    if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) ^ (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        // Out-of-range input is replaced by the text held in lastvalue, so nothing
                        // is written.
                        CbPWMTime.Text = lastvalue;
                    }
                    else
                    {

                        // Scaling by 10 maps the allowed range onto 1 to 65535, which fits UInt16.
                        // For example, 12.3 becomes 123. Convert.ToUInt16 rounds to the nearest
                        // whole number rather than cutting off, so 12.34 still gives 123.
                        double temp = Convert.ToDouble(CbPWMTime.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(temp), 8);
                    }
                }
                catch (Exception)
                {
                    // Text that cannot be parsed lands here. An empty box is passed over silently,
                    // so clearing the field does not raise a warning. Any other bad text is
                    // reverted to lastvalue.
                    if (CbPWMTime.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                }
            }
        }
        #endregion Form

        #region Methods

        /// <summary>
        /// Locks the window to one size by making the minimum and maximum equal. The width gets
        /// FormMain.BorderWidth added and the height is used as given. For example, width 400 with
        /// a border width of 16 gives a fixed 416-pixel width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            // MinimumSize is set first so that MaximumSize and then Size can copy it. This leaves
            // the user no room to resize the form.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }
        
        #endregion Methods

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container when called with disposing true, and always
        /// passes the call on to the base Form. components can be null when the form holds no such
        /// components, which the check guards against.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose
    }
}//Caldelio
