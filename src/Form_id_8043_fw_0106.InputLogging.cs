/*
 * Turns each logging combo box for inputs DI5 to DI32 into one bit of a pair of SetMaskValue
 * calls, and enables or disables that input's BtZero button to match. Inputs DI5 to DI16 use bits
 * 0x10 to 0x8000 with the third argument 8 or 10. Inputs DI17 to DI32 start again at bit 0x1 and
 * use 9 or 11, so the bit position is the input number minus 1 or minus 17. Each handler does
 * nothing unless the shared allowwrite flag is set, and it sends the 8 or 9 call before the 10 or
 * 11 call. Dispose releases the designer container before the base form.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_8043_fw_0106 : System.Windows.Forms.Form
    {
        /// <summary>
        /// DI5 maps to bit 0x10, which is 1 &lt;&lt; 4. In this first group of twelve handlers, the
        /// bit position is the input number minus one, so DI5 gives 5 - 1 = 4.
        /// </summary>
        private void CbLDI5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When allowwrite is false the change is ignored completely: no call is made and
            // BtZeroDI5 keeps its previous Enabled state. The button therefore follows the combo
            // only for changes made while the flag is set.
            if (allowwrite)
            {
                // The three tests use exact ordinal string equality, so at most one branch runs.
                // Any other text, including the same word in different case, leaves both the
                // values and the button as they were.
                if (CbLDI5.Text == "Disabled")
                {
                    // Disabled makes only one call, with 10 and value zero. Whatever value this
                    // bit last got in a call with 8 stays as it was.
                    SetMaskValue(0x00000010, 0x00000000, 10);
                    // The button is off only for the Disabled choice; both Log choices turn it
                    // back on.
                    BtZeroDI5.Enabled = false;
                }
                // Log(0) and Log(1) differ only in the value sent with 8. Log(0) sends zero and
                // Log(1) sends the bit itself. Both then send the bit with 10, so the 10 bit tells
                // logging from Disabled and the 8 bit tells 0 from 1.
                if (CbLDI5.Text == "Log(0)")
                {
                    // The 8 call comes before the 10 call, so the level is already chosen when the
                    // bit with 10 is set.
                    SetMaskValue(0x00000010, 0x00000000, 8);
                    SetMaskValue(0x00000010, 0x00000010, 10);
                    BtZeroDI5.Enabled = true;
                }
                if (CbLDI5.Text == "Log(1)")
                {
                    // For Log(1) both calls pass the mask as the value, for example 0x10 and 0x10,
                    // which sets this one bit in both slots.
                    SetMaskValue(0x00000010, 0x00000010, 8);
                    SetMaskValue(0x00000010, 0x00000010, 10);
                    BtZeroDI5.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI6 maps to bit 0x20 (1 &lt;&lt; 5). It uses the same 8/10 pair and the same three
        /// choices as DI5.
        /// </summary>
        private void CbLDI6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI6.Text == "Disabled")
                {
                    SetMaskValue(0x00000020, 0x00000000, 10);
                    // Disabled leaves BtZeroDI6 unusable until a Log choice is picked while
                    // allowwrite is set.
                    BtZeroDI6.Enabled = false;
                }
                if (CbLDI6.Text == "Log(0)")
                {
                    SetMaskValue(0x00000020, 0x00000000, 8);
                    SetMaskValue(0x00000020, 0x00000020, 10);
                    BtZeroDI6.Enabled = true;
                }
                if (CbLDI6.Text == "Log(1)")
                {
                    SetMaskValue(0x00000020, 0x00000020, 8);
                    SetMaskValue(0x00000020, 0x00000020, 10);
                    BtZeroDI6.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI7 maps to bit 0x40 (1 &lt;&lt; 6). Disabled clears it only in the call with 10, and
        /// the Log choices set it there after first choosing its value in the call with 8.
        /// </summary>
        private void CbLDI7_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI7.Text == "Disabled")
                {
                    SetMaskValue(0x00000040, 0x00000000, 10);
                    BtZeroDI7.Enabled = false;
                }
                if (CbLDI7.Text == "Log(0)")
                {
                    SetMaskValue(0x00000040, 0x00000000, 8);
                    SetMaskValue(0x00000040, 0x00000040, 10);
                    BtZeroDI7.Enabled = true;
                }
                if (CbLDI7.Text == "Log(1)")
                {
                    SetMaskValue(0x00000040, 0x00000040, 8);
                    SetMaskValue(0x00000040, 0x00000040, 10);
                    BtZeroDI7.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI8 maps to bit 0x80 (1 &lt;&lt; 7), the top bit of the low byte, in the 8/10 pair.
        /// </summary>
        private void CbLDI8_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI8.Text == "Disabled")
                {
                    SetMaskValue(0x00000080, 0x00000000, 10);
                    BtZeroDI8.Enabled = false;
                }
                if (CbLDI8.Text == "Log(0)")
                {
                    SetMaskValue(0x00000080, 0x00000000, 8);
                    SetMaskValue(0x00000080, 0x00000080, 10);
                    BtZeroDI8.Enabled = true;
                }
                if (CbLDI8.Text == "Log(1)")
                {
                    SetMaskValue(0x00000080, 0x00000080, 8);
                    SetMaskValue(0x00000080, 0x00000080, 10);
                    BtZeroDI8.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI9 maps to bit 0x100 (1 &lt;&lt; 8), the first bit of the second byte, still in the
        /// 8/10 pair.
        /// </summary>
        private void CbLDI9_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI9.Text == "Disabled")
                {
                    SetMaskValue(0x00000100, 0x00000000, 10);
                    BtZeroDI9.Enabled = false;
                }
                if (CbLDI9.Text == "Log(0)")
                {
                    SetMaskValue(0x00000100, 0x00000000, 8);
                    SetMaskValue(0x00000100, 0x00000100, 10);
                    BtZeroDI9.Enabled = true;
                }
                if (CbLDI9.Text == "Log(1)")
                {
                    // The value sent with 8 is the only difference from the Log(0) branch just
                    // above.
                    SetMaskValue(0x00000100, 0x00000100,8);
                    SetMaskValue(0x00000100, 0x00000100, 10);
                    BtZeroDI9.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI10 maps to bit 0x200 (1 &lt;&lt; 9), following the same order: the 8 call first, then
        /// the 10 call.
        /// </summary>
        private void CbLDI10_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI10.Text == "Disabled")
                {
                    SetMaskValue(0x00000200, 0x00000000, 10);
                    BtZeroDI10.Enabled = false;
                }
                if (CbLDI10.Text == "Log(0)")
                {
                    SetMaskValue(0x00000200, 0x00000000, 8);
                    SetMaskValue(0x00000200, 0x00000200, 10);
                    BtZeroDI10.Enabled = true;
                }
                if (CbLDI10.Text == "Log(1)")
                {
                    SetMaskValue(0x00000200, 0x00000200, 8);
                    SetMaskValue(0x00000200, 0x00000200, 10);
                    BtZeroDI10.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI11 maps to bit 0x400 (1 &lt;&lt; 10) in the 8/10 pair.
        /// </summary>
        private void CbLDI11_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI11.Text == "Disabled")
                {
                    SetMaskValue(0x00000400, 0x00000000, 10);
                    BtZeroDI11.Enabled = false;
                }
                if (CbLDI11.Text == "Log(0)")
                {
                    SetMaskValue(0x00000400, 0x00000000, 8);
                    SetMaskValue(0x00000400, 0x00000400, 10);
                    BtZeroDI11.Enabled = true;
                }
                if (CbLDI11.Text == "Log(1)")
                {
                    SetMaskValue(0x00000400, 0x00000400, 8);
                    SetMaskValue(0x00000400, 0x00000400, 10);
                    BtZeroDI11.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI12 maps to bit 0x800 (1 &lt;&lt; 11). Each handler's mask has exactly one bit set, so
        /// a call for one input cannot change another input's bit in the same slot.
        /// </summary>
        private void CbLDI12_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI12.Text == "Disabled")
                {
                    SetMaskValue(0x00000800, 0x00000000, 10);
                    BtZeroDI12.Enabled = false;
                }
                if (CbLDI12.Text == "Log(0)")
                {
                    SetMaskValue(0x00000800, 0x00000000, 8);
                    SetMaskValue(0x00000800, 0x00000800, 10);
                    BtZeroDI12.Enabled = true;
                }
                if (CbLDI12.Text == "Log(1)")
                {
                    SetMaskValue(0x00000800, 0x00000800, 8);
                    SetMaskValue(0x00000800, 0x00000800, 10);
                    BtZeroDI12.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI13 maps to bit 0x1000 (1 &lt;&lt; 12) in the 8/10 pair.
        /// </summary>
        private void CbLDI13_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI13.Text == "Disabled")
                {
                    SetMaskValue(0x00001000, 0x00000000, 10);
                    BtZeroDI13.Enabled = false;
                }
                if (CbLDI13.Text == "Log(0)")
                {
                    SetMaskValue(0x00001000, 0x00000000, 8);
                    SetMaskValue(0x00001000, 0x00001000, 10);
                    BtZeroDI13.Enabled = true;
                }
                if (CbLDI13.Text == "Log(1)")
                {
                    SetMaskValue(0x00001000, 0x00001000, 8);
                    SetMaskValue(0x00001000, 0x00001000, 10);
                    BtZeroDI13.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI14 maps to bit 0x2000 (1 &lt;&lt; 13) in the 8/10 pair.
        /// </summary>
        private void CbLDI14_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI14.Text == "Disabled")
                {
                    SetMaskValue(0x00002000, 0x00000000, 10);
                    BtZeroDI14.Enabled = false;
                }
                if (CbLDI14.Text == "Log(0)")
                {
                    SetMaskValue(0x00002000, 0x00000000, 8);
                    SetMaskValue(0x00002000, 0x00002000, 10);
                    BtZeroDI14.Enabled = true;
                }
                if (CbLDI14.Text == "Log(1)")
                {
                    SetMaskValue(0x00002000, 0x00002000, 8);
                    SetMaskValue(0x00002000, 0x00002000, 10);
                    BtZeroDI14.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI15 maps to bit 0x4000 (1 &lt;&lt; 14) in the 8/10 pair.
        /// </summary>
        private void CbLDI15_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI15.Text == "Disabled")
                {
                    SetMaskValue(0x00004000, 0x00000000, 10);
                    BtZeroDI15.Enabled = false;
                }
                if (CbLDI15.Text == "Log(0)")
                {
                    SetMaskValue(0x00004000, 0x00000000, 8);
                    SetMaskValue(0x00004000, 0x00004000, 10);
                    BtZeroDI15.Enabled = true;
                }
                if (CbLDI15.Text == "Log(1)")
                {
                    SetMaskValue(0x00004000, 0x00004000, 8);
                    SetMaskValue(0x00004000, 0x00004000, 10);
                    BtZeroDI15.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI16 maps to bit 0x8000 (1 &lt;&lt; 15), the highest bit used with 8 and 10. The next
        /// input moves to the 9/11 pair.
        /// </summary>
        private void CbLDI16_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI16.Text == "Disabled")
                {
                    SetMaskValue(0x00008000, 0x00000000, 10);
                    BtZeroDI16.Enabled = false;
                }
                if (CbLDI16.Text == "Log(0)")
                {
                    SetMaskValue(0x00008000, 0x00000000, 8);
                    SetMaskValue(0x00008000, 0x00008000, 10);
                    BtZeroDI16.Enabled = true;
                }
                if (CbLDI16.Text == "Log(1)")
                {
                    SetMaskValue(0x00008000, 0x00008000, 8);
                    SetMaskValue(0x00008000, 0x00008000, 10);
                    BtZeroDI16.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI17 starts the second group at bit 0x1 (17 - 17 = 0) and uses 9 and 11 instead of 8 and
        /// 10. For example, DI21 gives 21 - 17 = 4, which is 0x10. That is the same mask as DI5,
        /// but it is sent with different third arguments.
        /// </summary>
        private void CbLDI17_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI17.Text == "Disabled")
                {
                    // As in the first group, Disabled makes only the call with 11 and value zero,
                    // and turns its button off.
                    SetMaskValue(0x00000001, 0x00000000, 11);
                    BtZeroDI17.Enabled = false;
                }
                if (CbLDI17.Text == "Log(0)")
                {
                    // The value sent with 9 separates Log(0) from Log(1), and the value sent with
                    // 11 separates either of them from Disabled. This mirrors 8 and 10 in the
                    // first group.
                    SetMaskValue(0x00000001, 0x00000000, 9);
                    SetMaskValue(0x00000001, 0x00000001, 11);
                    BtZeroDI17.Enabled = true;
                }
                if (CbLDI17.Text == "Log(1)")
                {
                    SetMaskValue(0x00000001, 0x00000001, 9);
                    SetMaskValue(0x00000001, 0x00000001, 11);
                    BtZeroDI17.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI18 maps to bit 0x2 (18 - 17 = 1) in the 9/11 pair.
        /// </summary>
        private void CbLDI18_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI18.Text == "Disabled")
                {
                    SetMaskValue(0x00000002, 0x00000000, 11);
                    BtZeroDI18.Enabled = false;
                }
                if (CbLDI18.Text == "Log(0)")
                {
                    SetMaskValue(0x00000002, 0x00000000, 9);
                    SetMaskValue(0x00000002, 0x00000002, 11);
                    BtZeroDI18.Enabled = true;
                }
                if (CbLDI18.Text == "Log(1)")
                {
                    SetMaskValue(0x00000002, 0x00000002, 9);
                    SetMaskValue(0x00000002, 0x00000002, 11);
                    BtZeroDI18.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI19 maps to bit 0x4 (19 - 17 = 2) in the 9/11 pair.
        /// </summary>
        private void CbLDI19_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI19.Text == "Disabled")
                {
                    SetMaskValue(0x00000004, 0x00000000, 11);
                    BtZeroDI19.Enabled = false;
                }
                if (CbLDI19.Text == "Log(0)")
                {
                    SetMaskValue(0x00000004, 0x00000000, 9);
                    SetMaskValue(0x00000004, 0x00000004, 11);
                    BtZeroDI19.Enabled = true;
                }
                if (CbLDI19.Text == "Log(1)")
                {
                    SetMaskValue(0x00000004, 0x00000004, 9);
                    SetMaskValue(0x00000004, 0x00000004, 11);
                    BtZeroDI19.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI20 maps to bit 0x8 (20 - 17 = 3) in the 9/11 pair.
        /// </summary>
        private void CbLDI20_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI20.Text == "Disabled")
                {
                    SetMaskValue(0x00000008, 0x00000000, 11);
                    BtZeroDI20.Enabled = false;
                }
                if (CbLDI20.Text == "Log(0)")
                {
                    SetMaskValue(0x00000008, 0x00000000, 9);
                    SetMaskValue(0x00000008, 0x00000008, 11);
                    BtZeroDI20.Enabled = true;
                }
                if (CbLDI20.Text == "Log(1)")
                {
                    SetMaskValue(0x00000008, 0x00000008, 9);
                    SetMaskValue(0x00000008, 0x00000008, 11);
                    BtZeroDI20.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI21 maps to bit 0x10 (21 - 17 = 4). It shares that mask with DI5, and only the 9 and 11
        /// arguments keep the two inputs apart.
        /// </summary>
        private void CbLDI21_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI21.Text == "Disabled")
                {
                    SetMaskValue(0x00000010, 0x00000000, 11);
                    BtZeroDI21.Enabled = false;
                }
                if (CbLDI21.Text == "Log(0)")
                {
                    SetMaskValue(0x00000010, 0x00000000, 9);
                    SetMaskValue(0x00000010, 0x00000010, 11);
                    BtZeroDI21.Enabled = true;
                }
                if (CbLDI21.Text == "Log(1)")
                {
                    SetMaskValue(0x00000010, 0x00000010, 9);
                    SetMaskValue(0x00000010, 0x00000010, 11);
                    BtZeroDI21.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI22 maps to bit 0x20 (22 - 17 = 5) in the 9/11 pair. It shares its mask with DI6.
        /// </summary>
        private void CbLDI22_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI22.Text == "Disabled")
                {
                    SetMaskValue(0x00000020, 0x00000000, 11);
                    BtZeroDI22.Enabled = false;
                }
                if (CbLDI22.Text == "Log(0)")
                {
                    SetMaskValue(0x00000020, 0x00000000, 9);
                    SetMaskValue(0x00000020, 0x00000020, 11);
                    BtZeroDI22.Enabled = true;
                }
                if (CbLDI22.Text == "Log(1)")
                {
                    SetMaskValue(0x00000020, 0x00000020, 9);
                    SetMaskValue(0x00000020, 0x00000020, 11);
                    BtZeroDI22.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI23 maps to bit 0x40 (23 - 17 = 6) in the 9/11 pair.
        /// </summary>
        private void CbLDI23_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI23.Text == "Disabled")
                {
                    SetMaskValue(0x00000040, 0x00000000, 11);
                    BtZeroDI23.Enabled = false;
                }
                if (CbLDI23.Text == "Log(0)")
                {
                    SetMaskValue(0x00000040, 0x00000000, 9);
                    SetMaskValue(0x00000040, 0x00000040,11);
                    BtZeroDI23.Enabled = true;
                }
                if (CbLDI23.Text == "Log(1)")
                {
                    SetMaskValue(0x00000040, 0x00000040,9);
                    SetMaskValue(0x00000040, 0x00000040, 11);
                    BtZeroDI23.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI24 maps to bit 0x80 (24 - 17 = 7), the top bit of the low byte, in the 9/11 pair.
        /// </summary>
        private void CbLDI24_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI24.Text == "Disabled")
                {
                    SetMaskValue(0x00000080, 0x00000000, 11);
                    BtZeroDI24.Enabled = false;
                }
                if (CbLDI24.Text == "Log(0)")
                {
                    SetMaskValue(0x00000080, 0x00000000, 9);
                    SetMaskValue(0x00000080, 0x00000080, 11);
                    BtZeroDI24.Enabled = true;
                }
                if (CbLDI24.Text == "Log(1)")
                {
                    SetMaskValue(0x00000080, 0x00000080, 9);
                    SetMaskValue(0x00000080, 0x00000080, 11);
                    BtZeroDI24.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI25 maps to bit 0x100 (25 - 17 = 8) in the 9/11 pair.
        /// </summary>
        private void CbLDI25_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI25.Text == "Disabled")
                {
                    SetMaskValue(0x00000100, 0x00000000, 11);
                    BtZeroDI25.Enabled = false;
                }
                if (CbLDI25.Text == "Log(0)")
                {
                    SetMaskValue(0x00000100, 0x00000000, 9);
                    SetMaskValue(0x00000100, 0x00000100, 11);
                    BtZeroDI25.Enabled = true;
                }
                if (CbLDI25.Text == "Log(1)")
                {
                    SetMaskValue(0x00000100, 0x00000100, 9);
                    SetMaskValue(0x00000100, 0x00000100, 11);
                    BtZeroDI25.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI26 maps to bit 0x200 (26 - 17 = 9) in the 9/11 pair.
        /// </summary>
        private void CbLDI26_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI26.Text == "Disabled")
                {
                    SetMaskValue(0x00000200, 0x00000000, 11);
                    BtZeroDI26.Enabled = false;
                }
                if (CbLDI26.Text == "Log(0)")
                {
                    SetMaskValue(0x00000200, 0x00000000, 9);
                    SetMaskValue(0x00000200,0x00000200, 11);
                    BtZeroDI26.Enabled = true;
                }
                if (CbLDI26.Text == "Log(1)")
                {
                    SetMaskValue(0x00000200,0x00000200, 9);
                    SetMaskValue(0x00000200, 0x00000200, 11);
                    BtZeroDI26.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI27 maps to bit 0x400 (27 - 17 = 10) in the 9/11 pair.
        /// </summary>
        private void CbLDI27_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI27.Text == "Disabled")
                {
                    SetMaskValue(0x00000400, 0x00000000, 11);
                    BtZeroDI27.Enabled = false;
                }
                if (CbLDI27.Text == "Log(0)")
                {
                    SetMaskValue(0x00000400, 0x00000000, 9);
                    SetMaskValue(0x00000400, 0x00000400, 11);
                    BtZeroDI27.Enabled = true;
                }
                if (CbLDI27.Text == "Log(1)")
                {
                    SetMaskValue(0x00000400, 0x00000400, 9);
                    SetMaskValue(0x00000400, 0x00000400, 11);
                    BtZeroDI27.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI28 maps to bit 0x800 (28 - 17 = 11) in the 9/11 pair.
        /// </summary>
        private void CbLDI28_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI28.Text == "Disabled")
                {
                    SetMaskValue(0x00000800, 0x00000000, 11);
                    BtZeroDI28.Enabled = false;
                }
                if (CbLDI28.Text == "Log(0)")
                {
                    SetMaskValue(0x00000800,0x00000000, 9);
                    SetMaskValue(0x00000800,0x00000800, 11);
                    BtZeroDI28.Enabled = true;
                }
                if (CbLDI28.Text == "Log(1)")
                {
                    SetMaskValue(0x00000800,0x00000800, 9);
                    SetMaskValue(0x00000800, 0x00000800, 11);
                    BtZeroDI28.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI29 maps to bit 0x1000 (29 - 17 = 12) in the 9/11 pair.
        /// </summary>
        private void CbLDI29_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI29.Text == "Disabled")
                {
                    SetMaskValue(0x00001000, 0x00000000, 11);
                    BtZeroDI29.Enabled = false;
                }
                if (CbLDI29.Text == "Log(0)")
                {
                    SetMaskValue(0x00001000,0x00000000, 9);
                    SetMaskValue(0x00001000, 0x00001000, 11);
                    BtZeroDI29.Enabled = true;
                }
                if (CbLDI29.Text == "Log(1)")
                {
                    SetMaskValue(0x00001000, 0x00001000, 9);
                    SetMaskValue(0x00001000, 0x00001000, 11);
                    BtZeroDI29.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI30 maps to bit 0x2000 (30 - 17 = 13) in the 9/11 pair.
        /// </summary>
        private void CbLDI30_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI30.Text == "Disabled")
                {
                    SetMaskValue(0x00002000, 0x00000000, 11);
                    BtZeroDI30.Enabled = false;
                }
                if (CbLDI30.Text == "Log(0)")
                {
                    SetMaskValue(0x00002000, 0x00000000, 9);
                    SetMaskValue(0x00002000,0x00002000, 11);
                    BtZeroDI30.Enabled = true;
                }
                if (CbLDI30.Text == "Log(1)")
                {
                    SetMaskValue(0x00002000, 0x00002000,9);
                    SetMaskValue(0x00002000, 0x00002000, 11);
                    BtZeroDI30.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI31 maps to bit 0x4000 (31 - 17 = 14) in the 9/11 pair.
        /// </summary>
        private void CbLDI31_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDI31.Text == "Disabled")
                {
                    SetMaskValue(0x00004000, 0x00000000, 11);
                    BtZeroDI31.Enabled = false;
                }
                if (CbLDI31.Text == "Log(0)")
                {
                    SetMaskValue(0x00004000, 0x00000000, 9);
                    SetMaskValue(0x00004000, 0x00004000, 11);
                    BtZeroDI31.Enabled = true;
                }
                if (CbLDI31.Text == "Log(1)")
                {
                    SetMaskValue(0x00004000,0x00004000, 9);
                    SetMaskValue(0x00004000, 0x00004000, 11);
                    BtZeroDI31.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI32 maps to bit 0x8000 (32 - 17 = 15), the last input. Both groups stop at bit 15, so
        /// no handler here passes a mask above 0xFFFF.
        /// </summary>
        private void CbLDI32_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // The same guard as in every handler: with allowwrite clear, neither call runs and
            // BtZeroDI32 is not touched.
            if (allowwrite)
            {
                if (CbLDI32.Text == "Disabled")
                {
                    SetMaskValue(0x00008000, 0x00000000, 11);
                    BtZeroDI32.Enabled = false;
                }
                if (CbLDI32.Text == "Log(0)")
                {
                    SetMaskValue(0x00008000, 0x00000000, 9);
                    SetMaskValue(0x00008000, 0x00008000, 11);
                    BtZeroDI32.Enabled = true;
                }
                if (CbLDI32.Text == "Log(1)")
                {
                    SetMaskValue(0x00008000, 0x00008000, 9);
                    SetMaskValue(0x00008000, 0x00008000, 11);
                    BtZeroDI32.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Form disposal: the designer container is released only on an explicit Dispose, when
        /// disposing is true, and only if it was created. On the finalizer path, managed objects
        /// must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on both paths, so the form's handle and child controls are
            // released even when there is no container.
            base.Dispose(disposing);
        }
    }
}
