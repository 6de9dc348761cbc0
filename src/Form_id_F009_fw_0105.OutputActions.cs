/*
 * Turns combo-box choices into bit writes on device registers: the offline action for outputs 13
 * to 35 and the power-up start action for outputs 1 to 26. Every handler first checks the shared
 * allowwrite flag, then compares its own combo box's Text with "None", "OC On" and "OC Off", and
 * calls SetMaskValue with that output's single-bit mask. Outputs are grouped into 16-bit register
 * pairs, an enable or com register plus a state register. The output's range picks the pair and
 * its position inside the range picks the bit. "None" writes only the enable register, while both
 * "OC" options write the enable register first and the state register second. The register fields
 * and allowwrite are shared across the form, so each handler touches only its own bit and leaves
 * the other outputs' bits to their own handlers.
 */
using System;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form_id_F009_fw_0105 : Form
    {
        #region EventHandlers
        /// <summary>
        /// Offline handler for output 13. Outputs 1 to 16 share the relaycom1_16 and relaystate1_16
        /// registers, and output n uses bit 1 &lt;&lt; (n - 1). For output 13 that is 1 &lt;&lt; 12
        /// = 4096.
        /// </summary>
        private void CBofflineactionoc13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, changing the selection writes nothing to any register, so
            // the combo box can change without touching the device values.
            if (allowwrite)
            {
                // Matching is on the exact, case-sensitive display text. Any other text, including
                // an empty string, matches none of the three branches and writes nothing.
                if (CBofflineactionoc13.Text == "None")
                {
                    // "None" changes only the enable bit in the com register. The state bit keeps
                    // whatever it held before, so a later "OC On" or "OC Off" always rewrites it.
                    SetMaskValue(4096, 0, relaycom1_16);
                }
                // These are separate ifs rather than else-ifs. Only one can match because the
                // three texts differ.
                if (CBofflineactionoc13.Text == "OC On")
                {
                    // The enable bit in the com register is set first and the state bit second.
                    // Both calls pass the same value as mask and value, so only this output's bit
                    // is targeted.
                    SetMaskValue(4096, 4096, relaycom1_16);
                    // Setting the state bit means the output switches on when communication is
                    // lost.
                    SetMaskValue(4096, 4096, relaystate1_16);
                }
                // This test still runs after an "OC On" match, but the text cannot equal both
                // strings, so one selection change makes at most two SetMaskValue calls.
                if (CBofflineactionoc13.Text == "OC Off")
                {
                    // "OC Off" still enables the action. The switch-off comes only from the
                    // cleared state bit on the next line.
                    SetMaskValue(4096, 4096, relaycom1_16);
                    // Value 0 under mask 4096 clears bit 12 in the state register for output 13.
                    SetMaskValue(4096, 0, relaystate1_16);
                }
            }
        }
        /// <summary>
        /// Output 14 uses bit 13: 1 &lt;&lt; 13 = 8192 in the 1 to 16 registers.
        /// </summary>
        private void CBofflineactionoc14_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same guard as output 13. While allowwrite is false, choosing an option for
            // output 14 leaves relaycom1_16 and relaystate1_16 as they were.
            if (allowwrite)
            {
                // "None" passes mask 8192 with value 0. Only bit 13 of relaycom1_16 is targeted,
                // and the bits of outputs 1 to 13 and 15 to 16 fall outside the mask.
                if (CBofflineactionoc14.Text == "None")
                {
                    SetMaskValue(8192, 0, relaycom1_16);
                }
                if (CBofflineactionoc14.Text == "OC On")
                {
                    // The enable bit is written first. Mask and value are both 8192, so bit 13 of
                    // relaycom1_16 is set for output 14.
                    SetMaskValue(8192, 8192, relaycom1_16);
                    // Bit 13 of relaystate1_16 set to 8192 makes "on" the offline state for output
                    // 14.
                    SetMaskValue(8192, 8192, relaystate1_16);
                }
                // "OC Off" sends the same enable write as "OC On". The two options differ only in
                // the value, 8192 or 0, given for bit 13 of the state register.
                if (CBofflineactionoc14.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, relaycom1_16);
                    // Value 0 under mask 8192 clears only bit 13 of relaystate1_16. The state bits
                    // of the other fifteen outputs in this register are outside the mask.
                    SetMaskValue(8192, 0, relaystate1_16);
                }
            }
        }
        /// <summary>
        /// Output 15 uses bit 14: 1 &lt;&lt; 14 = 16384.
        /// </summary>
        private void CBofflineactionoc15_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 15 follows the same pattern. With allowwrite false, the selection changes
            // only the combo box.
            if (allowwrite)
            {
                // The text must match exactly. For example, "none" or "OC on" with other casing
                // falls through all three tests and writes nothing.
                if (CBofflineactionoc15.Text == "None")
                {
                    // 16384 is 0x4000, bit 14. With value 0 this clears output 15's offline enable
                    // and leaves its state bit unchanged.
                    SetMaskValue(16384, 0, relaycom1_16);
                }
                if (CBofflineactionoc15.Text == "OC On")
                {
                    // Enable bit 14 of relaycom1_16 is set before the state bit, the same order
                    // used for every output in this file.
                    SetMaskValue(16384, 16384, relaycom1_16);
                    // Mask and value are equal, so bit 14 of relaystate1_16 becomes 1, the "on"
                    // offline state for output 15.
                    SetMaskValue(16384, 16384, relaystate1_16);
                }
                if (CBofflineactionoc15.Text == "OC Off")
                {
                    // "OC Off" keeps the enable bit set. Without it, the cleared state bit below
                    // would not be selected as output 15's offline action.
                    SetMaskValue(16384, 16384, relaycom1_16);
                    // Value 0 under mask 16384 clears bit 14 of relaystate1_16 for output 15.
                    SetMaskValue(16384, 0, relaystate1_16);
                }
            }
        }
        /// <summary>
        /// Output 16 uses bit 15: 1 &lt;&lt; 15 = 32768, the highest bit of a 16-bit register.
        /// </summary>
        private void CBofflineactionoc16_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 16 is the last output handled in the 1 to 16 offline pair. The guard works as
            // in the handlers above.
            if (allowwrite)
            {
                if (CBofflineactionoc16.Text == "None")
                {
                    // 32768 is 0x8000, the largest mask here. After it the 1 to 16 pair has no
                    // free bits, which is why output 17 starts again at bit 0 of another pair.
                    SetMaskValue(32768, 0, relaycom1_16);
                }
                if (CBofflineactionoc16.Text == "OC On")
                {
                    // Bit 15 of relaycom1_16 is set to enable an offline action for output 16.
                    SetMaskValue(32768, 32768, relaycom1_16);
                    // Setting bit 15 of relaystate1_16 makes "on" the offline state for output 16.
                    SetMaskValue(32768, 32768, relaystate1_16);
                }
                if (CBofflineactionoc16.Text == "OC Off")
                {
                    // Enable is set for "OC Off" too. Only the state value written on the next
                    // line tells "OC On" and "OC Off" apart.
                    SetMaskValue(32768, 32768, relaycom1_16);
                    // Value 0 under mask 32768 clears the top bit of relaystate1_16, giving output
                    // 16 an "off" offline state.
                    SetMaskValue(32768, 0, relaystate1_16);
                }
            }
        }
        /// <summary>
        /// From output 17 on, the bits restart in the relaycom17_32 and relaystate17_32 registers,
        /// using 1 &lt;&lt; (n - 17). For output 17 that is bit 0, value 1.
        /// </summary>
        private void CBofflineactionoc17_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 17 uses the same allowwrite guard. A false flag means neither relaycom17_32
            // nor relaystate17_32 is written.
            if (allowwrite)
            {
                if (CBofflineactionoc17.Text == "None")
                {
                    // Only the com register bit is cleared here. The state bit for output 17 is
                    // left as it was.
                    SetMaskValue(1, 0, relaycom17_32);
                }
                // Mask 1 here means output 17, not output 1, because the registers are the 17 to
                // 32 pair.
                if (CBofflineactionoc17.Text == "OC On")
                {
                    // The enable and state bits are written to the 17 to 32 pair, not the 1 to 16
                    // pair. Mixing them up would change the output sixteen numbers lower.
                    SetMaskValue(1, 1, relaycom17_32);
                    // Bit 0 of relaystate17_32 is set, so output 17's offline state is "on".
                    SetMaskValue(1, 1, relaystate17_32);
                }
                // "OC Off" for output 17 writes the same enable bit as "OC On" and differs only in
                // the state value.
                if (CBofflineactionoc17.Text == "OC Off")
                {
                    SetMaskValue(1, 1, relaycom17_32);
                    // Value 0 under mask 1 clears bit 0 of relaystate17_32 for output 17.
                    SetMaskValue(1, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 18 uses 1 &lt;&lt; (18 - 17) = 2.
        /// </summary>
        private void CBofflineactionoc18_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 18 repeats the pattern with mask 2. While allowwrite is false, nothing is
            // written.
            if (allowwrite)
            {
                if (CBofflineactionoc18.Text == "None")
                {
                    // Mask 2 with value 0 clears only bit 1 of relaycom17_32. The state bit for
                    // output 18 is left as it was.
                    SetMaskValue(2, 0, relaycom17_32);
                }
                if (CBofflineactionoc18.Text == "OC On")
                {
                    // Bit 1 of relaycom17_32 is set first to enable output 18's offline action.
                    SetMaskValue(2, 2, relaycom17_32);
                    // Bit 1 of relaystate17_32 is set next, so the offline state for output 18 is
                    // "on".
                    SetMaskValue(2, 2, relaystate17_32);
                }
                if (CBofflineactionoc18.Text == "OC Off")
                {
                    SetMaskValue(2, 2, relaycom17_32);
                    // Value 0 under mask 2 clears bit 1 of relaystate17_32, so output 18's offline
                    // state is "off".
                    SetMaskValue(2, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 19 uses 1 &lt;&lt; 2 = 4.
        /// </summary>
        private void CBofflineactionoc19_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 19 uses mask 4, which is 1 << (19 - 17). The guard is the same as in the
            // other handlers.
            if (allowwrite)
            {
                if (CBofflineactionoc19.Text == "None")
                {
                    // "None" clears enable bit 2 of relaycom17_32 only.
                    SetMaskValue(4, 0, relaycom17_32);
                }
                if (CBofflineactionoc19.Text == "OC On")
                {
                    // Mask and value 4 set bit 2 of relaycom17_32 before the state register is
                    // written.
                    SetMaskValue(4, 4, relaycom17_32);
                    // Bit 2 of relaystate17_32 set to 4 means "on" for output 19 when offline.
                    SetMaskValue(4, 4, relaystate17_32);
                }
                if (CBofflineactionoc19.Text == "OC Off")
                {
                    SetMaskValue(4, 4, relaycom17_32);
                    // Value 0 under mask 4 clears bit 2 of relaystate17_32 while the enable bit
                    // above stays set.
                    SetMaskValue(4, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 20 uses 1 &lt;&lt; 3 = 8.
        /// </summary>
        private void CBofflineactionoc20_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 20, mask 8 = 1 << (20 - 17). The allowwrite check works as before.
            if (allowwrite)
            {
                if (CBofflineactionoc20.Text == "None")
                {
                    // Mask 8 with value 0 clears output 20's enable bit, bit 3 of relaycom17_32.
                    // Its state bit is unchanged.
                    SetMaskValue(8, 0, relaycom17_32);
                }
                if (CBofflineactionoc20.Text == "OC On")
                {
                    // The enable comes first. Both arguments are 8, so only bit 3 of relaycom17_32
                    // is set.
                    SetMaskValue(8, 8, relaycom17_32);
                    // Bit 3 of relaystate17_32 is set for an "on" offline state on output 20.
                    SetMaskValue(8, 8, relaystate17_32);
                }
                if (CBofflineactionoc20.Text == "OC Off")
                {
                    SetMaskValue(8, 8, relaycom17_32);
                    // Value 0 under mask 8 clears bit 3 of relaystate17_32.
                    SetMaskValue(8, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 21 uses 1 &lt;&lt; 4 = 16.
        /// </summary>
        private void CBofflineactionoc21_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 21 uses mask 16 = 1 << (21 - 17) in the 17 to 32 pair.
            if (allowwrite)
            {
                if (CBofflineactionoc21.Text == "None")
                {
                    // "None" writes value 0 under mask 16 to relaycom17_32 only.
                    SetMaskValue(16, 0, relaycom17_32);
                }
                if (CBofflineactionoc21.Text == "OC On")
                {
                    // Both arguments are 16, so bit 4 of relaycom17_32 is set to enable output
                    // 21's offline action.
                    SetMaskValue(16, 16, relaycom17_32);
                    SetMaskValue(16, 16, relaystate17_32);
                }
                if (CBofflineactionoc21.Text == "OC Off")
                {
                    SetMaskValue(16, 16, relaycom17_32);
                    // Value 0 under mask 16 clears bit 4 of relaystate17_32 for output 21's "off"
                    // state.
                    SetMaskValue(16, 0, relaystate17_32);
                }
            }
        }

        /// <summary>
        /// Output 22 uses 1 &lt;&lt; 5 = 32.
        /// </summary>
        private void CBofflineactionoc22_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 22 uses mask 32 = 1 << (22 - 17). While allowwrite is false, nothing is
            // written.
            if (allowwrite)
            {
                if (CBofflineactionoc22.Text == "None")
                {
                    // Mask 32 with value 0 clears bit 5 of relaycom17_32. The matching state bit
                    // is left alone.
                    SetMaskValue(32, 0, relaycom17_32);
                }
                if (CBofflineactionoc22.Text == "OC On")
                {
                    // Bit 5 of relaycom17_32 is set before the state bit, keeping
                    // enable-then-state order.
                    SetMaskValue(32, 32, relaycom17_32);
                    SetMaskValue(32, 32, relaystate17_32);
                }
                if (CBofflineactionoc22.Text == "OC Off")
                {
                    SetMaskValue(32, 32, relaycom17_32);
                    // Value 0 under mask 32 clears bit 5 of relaystate17_32, so output 22 goes off
                    // offline.
                    SetMaskValue(32, 0, relaystate17_32);
                }
            }
        }

        /// <summary>
        /// Output 23 uses 1 &lt;&lt; 6 = 64.
        /// </summary>
        private void CBofflineactionoc23_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 23 uses mask 64 = 1 << (23 - 17).
            if (allowwrite)
            {
                if (CBofflineactionoc23.Text == "None")
                {
                    // "None" clears only bit 6 of relaycom17_32 for output 23.
                    SetMaskValue(64, 0, relaycom17_32);
                }
                if (CBofflineactionoc23.Text == "OC On")
                {
                    // Mask and value 64 set bit 6 of relaycom17_32.
                    SetMaskValue(64, 64, relaycom17_32);
                    SetMaskValue(64, 64, relaystate17_32);
                }
                if (CBofflineactionoc23.Text == "OC Off")
                {
                    SetMaskValue(64, 64, relaycom17_32);
                    // Value 0 under mask 64 clears bit 6 of relaystate17_32.
                    SetMaskValue(64, 0, relaystate17_32);
                }
            }
        }

        /// <summary>
        /// Output 24 uses 1 &lt;&lt; 7 = 128.
        /// </summary>
        private void CBofflineactionoc24_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 24 uses mask 128 = 1 << (24 - 17), the top bit of the register's low byte.
            if (allowwrite)
            {
                if (CBofflineactionoc24.Text == "None")
                {
                    // Mask 128 with value 0 clears output 24's enable bit and leaves its state bit
                    // as it was.
                    SetMaskValue(128, 0, relaycom17_32);
                }
                if (CBofflineactionoc24.Text == "OC On")
                {
                    // Bit 7 of relaycom17_32 is set to enable output 24's offline action.
                    SetMaskValue(128, 128, relaycom17_32);
                    SetMaskValue(128, 128, relaystate17_32);
                }
                if (CBofflineactionoc24.Text == "OC Off")
                {
                    SetMaskValue(128, 128, relaycom17_32);
                    // Value 0 under mask 128 clears bit 7 of relaystate17_32.
                    SetMaskValue(128, 0, relaystate17_32);
                }
            }
        }

        /// <summary>
        /// Output 25 uses 1 &lt;&lt; 8 = 256.
        /// </summary>
        private void CBofflineactionoc25_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 25 uses mask 256 = 1 << (25 - 17), the lowest bit of the register's high
            // byte.
            if (allowwrite)
            {
                if (CBofflineactionoc25.Text == "None")
                {
                    // "None" clears bit 8 of relaycom17_32 only.
                    SetMaskValue(256, 0, relaycom17_32);
                }
                if (CBofflineactionoc25.Text == "OC On")
                {
                    // Mask and value 256 set bit 8 of relaycom17_32 before the state register is
                    // written.
                    SetMaskValue(256, 256, relaycom17_32);
                    SetMaskValue(256, 256, relaystate17_32);
                }
                if (CBofflineactionoc25.Text == "OC Off")
                {
                    SetMaskValue(256, 256, relaycom17_32);
                    // Value 0 under mask 256 clears bit 8 of relaystate17_32 for output 25.
                    SetMaskValue(256, 0, relaystate17_32);
                }
            }
        }



        /// <summary>
        /// Output 26 uses 1 &lt;&lt; 9 = 512.
        /// </summary>
        private void CBofflineactionoc26_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 26 uses mask 512 = 1 << (26 - 17). The guard matches the other handlers.
            if (allowwrite)
            {
                if (CBofflineactionoc26.Text == "None")
                {
                    // Mask 512 with value 0 clears only output 26's enable bit, bit 9.
                    SetMaskValue(512, 0, relaycom17_32);
                }
                if (CBofflineactionoc26.Text == "OC On")
                {
                    // Bit 9 of relaycom17_32 is set, enabling output 26's offline action.
                    SetMaskValue(512, 512, relaycom17_32);
                    SetMaskValue(512, 512, relaystate17_32);
                }
                if (CBofflineactionoc26.Text == "OC Off")
                {
                    SetMaskValue(512, 512, relaycom17_32);
                    // Value 0 under mask 512 clears bit 9 of relaystate17_32.
                    SetMaskValue(512, 0, relaystate17_32);
                }
            }
        }

        /// <summary>
        /// Output 27 uses 1 &lt;&lt; 10 = 1024.
        /// </summary>
        private void CBofflineactionoc27_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 27 uses mask 1024 = 1 << (27 - 17).
            if (allowwrite)
            {
                if (CBofflineactionoc27.Text == "None")
                {
                    // "None" clears bit 10 of relaycom17_32. The state bit for output 27 keeps its
                    // value.
                    SetMaskValue(1024, 0, relaycom17_32);
                }
                if (CBofflineactionoc27.Text == "OC On")
                {
                    // Both arguments are 1024, setting bit 10 of relaycom17_32.
                    SetMaskValue(1024, 1024, relaycom17_32);
                    SetMaskValue(1024, 1024, relaystate17_32);
                }
                if (CBofflineactionoc27.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, relaycom17_32);
                    // Value 0 under mask 1024 clears bit 10 of relaystate17_32.
                    SetMaskValue(1024, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 28 uses 1 &lt;&lt; 11 = 2048.
        /// </summary>
        private void CBofflineactionoc28_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 28 uses mask 2048 = 1 << (28 - 17).
            if (allowwrite)
            {
                if (CBofflineactionoc28.Text == "None")
                {
                    // Mask 2048 with value 0 clears output 28's enable bit only.
                    SetMaskValue(2048, 0, relaycom17_32);
                }
                if (CBofflineactionoc28.Text == "OC On")
                {
                    // Bit 11 of relaycom17_32 is set first to enable output 28's offline action.
                    SetMaskValue(2048, 2048, relaycom17_32);
                    SetMaskValue(2048, 2048, relaystate17_32);
                }
                if (CBofflineactionoc28.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, relaycom17_32);
                    // Value 0 under mask 2048 clears bit 11 of relaystate17_32.
                    SetMaskValue(2048, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 29 uses 1 &lt;&lt; 12 = 4096. This is the same mask as output 13, but in the 17
        /// to 32 registers.
        /// </summary>
        private void CBofflineactionoc29_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 29 uses mask 4096. The register name, not the mask, is what separates it from
            // output 13.
            if (allowwrite)
            {
                if (CBofflineactionoc29.Text == "None")
                {
                    // Passing relaycom1_16 here instead would clear output 13's enable bit, since
                    // both use mask 4096.
                    SetMaskValue(4096, 0, relaycom17_32);
                }
                if (CBofflineactionoc29.Text == "OC On")
                {
                    // Bit 12 of relaycom17_32 is set to enable output 29's offline action.
                    SetMaskValue(4096, 4096, relaycom17_32);
                    SetMaskValue(4096, 4096, relaystate17_32);
                }
                if (CBofflineactionoc29.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, relaycom17_32);
                    // Value 0 under mask 4096 clears bit 12 of relaystate17_32.
                    SetMaskValue(4096, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 30 uses 1 &lt;&lt; 13 = 8192. This is the same mask as output 14, but in the 17
        /// to 32 registers.
        /// </summary>
        private void CBofflineactionoc30_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 30 uses mask 8192 = 1 << (30 - 17). The guard works as before.
            if (allowwrite)
            {
                if (CBofflineactionoc30.Text == "None")
                {
                    // "None" clears bit 13 of relaycom17_32 only.
                    SetMaskValue(8192, 0, relaycom17_32);
                }
                if (CBofflineactionoc30.Text == "OC On")
                {
                    // Mask and value 8192 set bit 13 of relaycom17_32.
                    SetMaskValue(8192, 8192, relaycom17_32);
                    SetMaskValue(8192, 8192, relaystate17_32);
                }
                if (CBofflineactionoc30.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, relaycom17_32);
                    // Value 0 under mask 8192 clears bit 13 of relaystate17_32.
                    SetMaskValue(8192, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 31 uses 1 &lt;&lt; 14 = 16384.
        /// </summary>
        private void CBofflineactionoc31_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 31 uses mask 16384 = 1 << (31 - 17).
            if (allowwrite)
            {
                if (CBofflineactionoc31.Text == "None")
                {
                    // Mask 16384 with value 0 clears output 31's enable bit and leaves its state
                    // bit as it was.
                    SetMaskValue(16384, 0, relaycom17_32);
                }
                if (CBofflineactionoc31.Text == "OC On")
                {
                    // Bit 14 of relaycom17_32 is set before the state bit.
                    SetMaskValue(16384, 16384, relaycom17_32);
                    SetMaskValue(16384, 16384, relaystate17_32);
                }
                if (CBofflineactionoc31.Text == "OC Off")
                {
                    SetMaskValue(16384, 16384, relaycom17_32);
                    // Value 0 under mask 16384 clears bit 14 of relaystate17_32.
                    SetMaskValue(16384, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Output 32 uses 1 &lt;&lt; 15 = 32768, the top bit of relaycom17_32 and relaystate17_32.
        /// </summary>
        private void CBofflineactionoc32_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 32 fills the last bit of the 17 to 32 pair. Output 33 starts again at bit 0
            // of a third pair.
            if (allowwrite)
            {
                if (CBofflineactionoc32.Text == "None")
                {
                    // Mask 32768 with value 0 clears the top bit of relaycom17_32 only.
                    SetMaskValue(32768, 0, relaycom17_32);
                }
                if (CBofflineactionoc32.Text == "OC On")
                {
                    // Both arguments are 32768, setting bit 15 of relaycom17_32.
                    SetMaskValue(32768, 32768, relaycom17_32);
                    SetMaskValue(32768, 32768, relaystate17_32);
                }
                if (CBofflineactionoc32.Text == "OC Off")
                {
                    SetMaskValue(32768, 32768, relaycom17_32);
                    // Value 0 under mask 32768 clears bit 15 of relaystate17_32 for output 32.
                    SetMaskValue(32768, 0, relaystate17_32);
                }
            }
        }
        /// <summary>
        /// Outputs 33 to 35 use a third register pair, relaycom33_35 and relaystate33_35, with bit
        /// 1 &lt;&lt; (n - 33). Output 33 is bit 0, value 1.
        /// </summary>
        private void CBofflineactionoc33_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 33 uses the same guard. While allowwrite is false, relaycom33_35 and
            // relaystate33_35 are left untouched.
            if (allowwrite)
            {
                if (CBofflineactionoc33.Text == "None")
                {
                    // As with the other outputs, "None" leaves the relaystate33_35 bit unchanged.
                    SetMaskValue(1, 0, relaycom33_35);
                }
                // Mask 1 here is output 33, because this is the 33 to 35 pair.
                if (CBofflineactionoc33.Text == "OC On")
                {
                    // The enable bit is written before the state bit, as in the two lower pairs.
                    SetMaskValue(1, 1, relaycom33_35);
                    SetMaskValue(1, 1, relaystate33_35);
                }
                if (CBofflineactionoc33.Text == "OC Off")
                {
                    SetMaskValue(1, 1, relaycom33_35);
                    // Value 0 under mask 1 clears bit 0 of relaystate33_35.
                    SetMaskValue(1, 0, relaystate33_35);
                }
            }
        }
        /// <summary>
        /// Output 34 uses 1 &lt;&lt; 1 = 2 in the 33 to 35 registers.
        /// </summary>
        private void CBofflineactionoc34_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 34 uses mask 2 = 1 << (34 - 33).
            if (allowwrite)
            {
                if (CBofflineactionoc34.Text == "None")
                {
                    // "None" clears bit 1 of relaycom33_35 only.
                    SetMaskValue(2, 0, relaycom33_35);
                }
                if (CBofflineactionoc34.Text == "OC On")
                {
                    // Mask and value 2 set bit 1 of relaycom33_35.
                    SetMaskValue(2, 2, relaycom33_35);
                    SetMaskValue(2, 2, relaystate33_35);
                }
                if (CBofflineactionoc34.Text == "OC Off")
                {
                    SetMaskValue(2, 2, relaycom33_35);
                    // Value 0 under mask 2 clears bit 1 of relaystate33_35.
                    SetMaskValue(2, 0, relaystate33_35);
                }
            }
        }
        /// <summary>
        /// Output 35 uses 1 &lt;&lt; 2 = 4. Only the low three bits of the 33 to 35 registers are
        /// written by these handlers.
        /// </summary>
        private void CBofflineactionoc35_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 35 uses mask 4 = 1 << (35 - 33), the highest bit written in the 33 to 35
            // pair.
            if (allowwrite)
            {
                if (CBofflineactionoc35.Text == "None")
                {
                    // Mask 4 with value 0 clears only output 35's enable bit.
                    SetMaskValue(4, 0, relaycom33_35);
                }
                if (CBofflineactionoc35.Text == "OC On")
                {
                    // Bit 2 of relaycom33_35 is set first to enable output 35's offline action.
                    SetMaskValue(4, 4, relaycom33_35);
                    SetMaskValue(4, 4, relaystate33_35);
                }
                if (CBofflineactionoc35.Text == "OC Off")
                {
                    SetMaskValue(4, 4, relaycom33_35);
                    // Value 0 under mask 4 clears bit 2 of relaystate33_35.
                    SetMaskValue(4, 0, relaystate33_35);
                }
            }
        }



        /// <summary>
        /// Power-up handler for output 1. The start action uses its own register pair,
        /// relaystartenable1_16 and relaystart1_16, separate from the offline pair. Choosing a
        /// start action therefore never changes the offline setting for the same output, and the
        /// reverse also holds. Output n uses bit 1 &lt;&lt; (n - 1).
        /// </summary>
        private void CBStartactionoc1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same allowwrite guard as the offline handlers applies. While it is false, a
            // selection change writes nothing.
            if (allowwrite)
            {
                // The comparison is on the exact, case-sensitive text. Text that is not one of the
                // three options leaves both start registers untouched.
                if (CBStartactionoc1.Text == "None")
                {
                    // "None" clears only the start-enable bit. The stored start state for output 1
                    // stays as it was.
                    SetMaskValue(1, 0, relaystartenable1_16);

                }
                // This test runs whether or not "None" matched. Only one of the three texts can be
                // current, so only one branch writes.
                if (CBStartactionoc1.Text == "OC On")
                {

                    // The enable bit is written before the state bit, in the same order as the
                    // offline handlers.
                    SetMaskValue(1, 1, relaystartenable1_16);
                    // The set start bit means output 1 switches on at power-up.
                    SetMaskValue(1, 1, relaystart1_16);

                }
                // "OC Off" uses the same enable write as "OC On". The two differ only in the value
                // sent to relaystart1_16.
                if (CBStartactionoc1.Text == "OC Off")
                {

                    // "OC Off" still sets the enable bit. Without it, the cleared start bit on the
                    // next line would not be selected as the power-up action.
                    SetMaskValue(1, 1, relaystartenable1_16);
                    // Value 0 under mask 1 clears bit 0 of relaystart1_16, so the enabled power-up
                    // action for output 1 is "off".
                    SetMaskValue(1, 0, relaystart1_16);

                }

            }
        }
        /// <summary>
        /// Output 2 uses 1 &lt;&lt; 1 = 2 in the 1 to 16 start registers.
        /// </summary>
        private void CBStartactionoc2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 2 uses the same allowwrite guard as output 1.
            if (allowwrite)
            {
                if (CBStartactionoc2.Text == "None")
                {
                    // Mask 2 with value 0 clears only output 2's start-enable bit. Its start state
                    // bit is unchanged.
                    SetMaskValue(2, 0, relaystartenable1_16);

                }
                if (CBStartactionoc2.Text == "OC On")
                {

                    // Bit 1 of relaystartenable1_16 is set before the start bit.
                    SetMaskValue(2, 2, relaystartenable1_16);
                    // Bit 1 of relaystart1_16 set to 2 means output 2 switches on at power-up.
                    SetMaskValue(2, 2, relaystart1_16);

                }
                if (CBStartactionoc2.Text == "OC Off")
                {

                    SetMaskValue(2, 2, relaystartenable1_16);
                    // Value 0 under mask 2 clears bit 1 of relaystart1_16.
                    SetMaskValue(2, 0, relaystart1_16);

                }

            }
        }
        /// <summary>
        /// Output 3 uses 1 &lt;&lt; 2 = 4.
        /// </summary>
        private void CBStartactionoc3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 3 uses mask 4 = 1 << (3 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc3.Text == "None")
                {
                    // "None" clears bit 2 of relaystartenable1_16 only.
                    SetMaskValue(4, 0, relaystartenable1_16);

                }
                if (CBStartactionoc3.Text == "OC On")
                {

                    // Mask and value 4 set bit 2 of relaystartenable1_16.
                    SetMaskValue(4, 4, relaystartenable1_16);
                    SetMaskValue(4, 4, relaystart1_16);

                }
                if (CBStartactionoc3.Text == "OC Off")
                {

                    SetMaskValue(4, 4, relaystartenable1_16);
                    // Value 0 under mask 4 clears bit 2 of relaystart1_16.
                    SetMaskValue(4, 0, relaystart1_16);

                }

            }
        }
        /// <summary>
        /// Output 4 uses 1 &lt;&lt; 3 = 8.
        /// </summary>
        private void CBStartactionoc4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 4 uses mask 8 = 1 << (4 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc4.Text == "None")
                {
                    // Mask 8 with value 0 clears output 4's start-enable bit and leaves its start
                    // state bit.
                    SetMaskValue(8, 0, relaystartenable1_16);

                }
                if (CBStartactionoc4.Text == "OC On")
                {

                    // Bit 3 of relaystartenable1_16 is set first.
                    SetMaskValue(8, 8, relaystartenable1_16);
                    SetMaskValue(8, 8, relaystart1_16);

                }
                if (CBStartactionoc4.Text == "OC Off")
                {

                    SetMaskValue(8, 8, relaystartenable1_16);
                    // Value 0 under mask 8 clears bit 3 of relaystart1_16.
                    SetMaskValue(8, 0, relaystart1_16);

                }

            }
        }
        /// <summary>
        /// Output 5 uses 1 &lt;&lt; 4 = 16.
        /// </summary>
        private void CBStartactionoc5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 5 uses mask 16 = 1 << (5 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc5.Text == "None")
                {
                    // "None" clears bit 4 of relaystartenable1_16 only.
                    SetMaskValue(16, 0, relaystartenable1_16);

                }
                if (CBStartactionoc5.Text == "OC On")
                {

                    // Both arguments are 16, setting bit 4 of relaystartenable1_16.
                    SetMaskValue(16, 16, relaystartenable1_16);
                    SetMaskValue(16, 16, relaystart1_16);

                }
                if (CBStartactionoc5.Text == "OC Off")
                {

                    SetMaskValue(16, 16, relaystartenable1_16);
                    // Value 0 under mask 16 clears bit 4 of relaystart1_16.
                    SetMaskValue(16, 0, relaystart1_16);

                }

            }
        }



        /// <summary>
        /// Output 6 uses 1 &lt;&lt; 5 = 32.
        /// </summary>
        private void CBStartactionoc6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 6 uses mask 32 = 1 << (6 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc6.Text == "None")
                {
                    // Mask 32 with value 0 clears output 6's start-enable bit only.
                    SetMaskValue(32, 0, relaystartenable1_16);

                }
                if (CBStartactionoc6.Text == "OC On")
                {

                    // Bit 5 of relaystartenable1_16 is set before the start bit.
                    SetMaskValue(32, 32, relaystartenable1_16);
                    SetMaskValue(32, 32, relaystart1_16);

                }
                if (CBStartactionoc6.Text == "OC Off")
                {

                    SetMaskValue(32, 32, relaystartenable1_16);
                    // Value 0 under mask 32 clears bit 5 of relaystart1_16.
                    SetMaskValue(32, 0, relaystart1_16);

                }

            }
        }

        /// <summary>
        /// Output 7 uses 1 &lt;&lt; 6 = 64.
        /// </summary>
        private void CBStartactionoc7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 7 uses mask 64 = 1 << (7 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc7.Text == "None")
                {
                    // "None" clears bit 6 of relaystartenable1_16.
                    SetMaskValue(64, 0, relaystartenable1_16);

                }
                if (CBStartactionoc7.Text == "OC On")
                {

                    // Mask and value 64 set bit 6 of relaystartenable1_16.
                    SetMaskValue(64, 64, relaystartenable1_16);
                    SetMaskValue(64, 64, relaystart1_16);

                }
                if (CBStartactionoc7.Text == "OC Off")
                {

                    SetMaskValue(64, 64, relaystartenable1_16);
                    // Value 0 under mask 64 clears bit 6 of relaystart1_16.
                    SetMaskValue(64, 0, relaystart1_16);

                }

            }
        }

        /// <summary>
        /// Output 8 uses 1 &lt;&lt; 7 = 128.
        /// </summary>
        private void CBStartactionoc8_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 8 uses mask 128 = 1 << (8 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc8.Text == "None")
                {
                    // Mask 128 with value 0 clears output 8's start-enable bit and keeps its start
                    // bit.
                    SetMaskValue(128, 0, relaystartenable1_16);

                }
                if (CBStartactionoc8.Text == "OC On")
                {

                    // Bit 7 of relaystartenable1_16 is set first.
                    SetMaskValue(128, 128, relaystartenable1_16);
                    SetMaskValue(128, 128, relaystart1_16);

                }
                if (CBStartactionoc8.Text == "OC Off")
                {

                    SetMaskValue(128, 128, relaystartenable1_16);
                    // Value 0 under mask 128 clears bit 7 of relaystart1_16.
                    SetMaskValue(128, 0, relaystart1_16);

                }

            }
        }

        /// <summary>
        /// Output 9 uses 1 &lt;&lt; 8 = 256.
        /// </summary>
        private void CBStartactionoc9_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 9 uses mask 256 = 1 << (9 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc9.Text == "None")
                {
                    // "None" clears bit 8 of relaystartenable1_16 only.
                    SetMaskValue(256, 0, relaystartenable1_16);

                }
                if (CBStartactionoc9.Text == "OC On")
                {

                    // Both arguments are 256, setting bit 8 of relaystartenable1_16.
                    SetMaskValue(256, 256, relaystartenable1_16);
                    SetMaskValue(256, 256, relaystart1_16);

                }
                if (CBStartactionoc9.Text == "OC Off")
                {

                    SetMaskValue(256, 256, relaystartenable1_16);
                    // Value 0 under mask 256 clears bit 8 of relaystart1_16.
                    SetMaskValue(256, 0, relaystart1_16);

                }

            }
        }



        /// <summary>
        /// Output 10 uses 1 &lt;&lt; 9 = 512.
        /// </summary>
        private void CBStartactionoc10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 10 uses mask 512 = 1 << (10 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc10.Text == "None")
                {
                    // Mask 512 with value 0 clears output 10's start-enable bit only.
                    SetMaskValue(512, 0, relaystartenable1_16);

                }
                if (CBStartactionoc10.Text == "OC On")
                {

                    // Bit 9 of relaystartenable1_16 is set before the start bit.
                    SetMaskValue(512, 512, relaystartenable1_16);
                    SetMaskValue(512, 512, relaystart1_16);

                }
                if (CBStartactionoc10.Text == "OC Off")
                {

                    SetMaskValue(512, 512, relaystartenable1_16);
                    // Value 0 under mask 512 clears bit 9 of relaystart1_16.
                    SetMaskValue(512, 0, relaystart1_16);

                }

            }
        }

        /// <summary>
        /// Output 11 uses 1 &lt;&lt; 10 = 1024.
        /// </summary>
        private void CBStartactionoc11_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 11 uses mask 1024 = 1 << (11 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc11.Text == "None")
                {
                    // "None" clears bit 10 of relaystartenable1_16.
                    SetMaskValue(1024, 0, relaystartenable1_16);

                }
                if (CBStartactionoc11.Text == "OC On")
                {

                    // Mask and value 1024 set bit 10 of relaystartenable1_16.
                    SetMaskValue(1024, 1024, relaystartenable1_16);
                    SetMaskValue(1024, 1024, relaystart1_16);

                }
                if (CBStartactionoc11.Text == "OC Off")
                {

                    SetMaskValue(1024, 1024, relaystartenable1_16);
                    // Value 0 under mask 1024 clears bit 10 of relaystart1_16.
                    SetMaskValue(1024, 0, relaystart1_16);

                }

            }
        }

        /// <summary>
        /// Output 12 uses 1 &lt;&lt; 11 = 2048.
        /// </summary>
        private void CBStartactionoc12_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 12 uses mask 2048 = 1 << (12 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc12.Text == "None")
                {
                    // Mask 2048 with value 0 clears output 12's start-enable bit only.
                    SetMaskValue(2048, 0, relaystartenable1_16);

                }
                if (CBStartactionoc12.Text == "OC On")
                {

                    // Bit 11 of relaystartenable1_16 is set first.
                    SetMaskValue(2048, 2048, relaystartenable1_16);
                    SetMaskValue(2048, 2048, relaystart1_16);

                }
                if (CBStartactionoc12.Text == "OC Off")
                {

                    SetMaskValue(2048, 2048, relaystartenable1_16);
                    // Value 0 under mask 2048 clears bit 11 of relaystart1_16.
                    SetMaskValue(2048, 0, relaystart1_16);

                }

            }
        }
        /// <summary>
        /// Output 13 uses 1 &lt;&lt; 12 = 4096 in the start registers. This is the same mask as its
        /// offline handler, but a different register pair.
        /// </summary>
        private void CBStartactionoc13_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 13's start handler. Its writes go to the start pair, so output 13's offline
            // bits in relaycom1_16 and relaystate1_16 are not changed.
            if (allowwrite)
            {
                if (CBStartactionoc13.Text == "None")
                {
                    // "None" clears bit 12 of relaystartenable1_16 only.
                    SetMaskValue(4096, 0, relaystartenable1_16);

                }
                if (CBStartactionoc13.Text == "OC On")
                {

                    // Both arguments are 4096, setting bit 12 of relaystartenable1_16.
                    SetMaskValue(4096, 4096, relaystartenable1_16);
                    SetMaskValue(4096, 4096, relaystart1_16);

                }
                if (CBStartactionoc13.Text == "OC Off")
                {

                    SetMaskValue(4096, 4096, relaystartenable1_16);
                    // Value 0 under mask 4096 clears bit 12 of relaystart1_16.
                    SetMaskValue(4096, 0, relaystart1_16);

                }
            }
        }
        /// <summary>
        /// Output 14 uses 1 &lt;&lt; 13 = 8192.
        /// </summary>
        private void CBStartactionoc14_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 14 uses mask 8192 = 1 << (14 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc14.Text == "None")
                {
                    // Mask 8192 with value 0 clears output 14's start-enable bit only.
                    SetMaskValue(8192, 0, relaystartenable1_16);

                }
                if (CBStartactionoc14.Text == "OC On")
                {

                    // Bit 13 of relaystartenable1_16 is set before the start bit.
                    SetMaskValue(8192, 8192, relaystartenable1_16);
                    SetMaskValue(8192, 8192, relaystart1_16);

                }
                if (CBStartactionoc14.Text == "OC Off")
                {

                    SetMaskValue(8192, 8192, relaystartenable1_16);
                    // Value 0 under mask 8192 clears bit 13 of relaystart1_16.
                    SetMaskValue(8192, 0, relaystart1_16);

                }
            }
        }
        /// <summary>
        /// Output 15 uses 1 &lt;&lt; 14 = 16384.
        /// </summary>
        private void CBStartactionoc15_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 15 uses mask 16384 = 1 << (15 - 1).
            if (allowwrite)
            {
                if (CBStartactionoc15.Text == "None")
                {
                    // "None" clears bit 14 of relaystartenable1_16.
                    SetMaskValue(16384, 0, relaystartenable1_16);

                }
                if (CBStartactionoc15.Text == "OC On")
                {

                    // Mask and value 16384 set bit 14 of relaystartenable1_16.
                    SetMaskValue(16384, 16384, relaystartenable1_16);
                    SetMaskValue(16384, 16384, relaystart1_16);

                }
                if (CBStartactionoc15.Text == "OC Off")
                {

                    SetMaskValue(16384, 16384, relaystartenable1_16);
                    // Value 0 under mask 16384 clears bit 14 of relaystart1_16.
                    SetMaskValue(16384, 0, relaystart1_16);

                }
            }
        }
        /// <summary>
        /// Output 16 uses 1 &lt;&lt; 15 = 32768, the top bit of the 1 to 16 start registers.
        /// </summary>
        private void CBStartactionoc16_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 16 fills the top bit of the 1 to 16 start pair, so output 17 moves to the 17
            // to 32 start pair.
            if (allowwrite)
            {
                if (CBStartactionoc16.Text == "None")
                {
                    // Mask 32768 with value 0 clears only the top bit of relaystartenable1_16.
                    SetMaskValue(32768, 0, relaystartenable1_16);

                }
                if (CBStartactionoc16.Text == "OC On")
                {

                    // Bit 15 of relaystartenable1_16 is set first.
                    SetMaskValue(32768, 32768, relaystartenable1_16);
                    SetMaskValue(32768, 32768, relaystart1_16);

                }
                if (CBStartactionoc16.Text == "OC Off")
                {

                    SetMaskValue(32768, 32768, relaystartenable1_16);
                    // Value 0 under mask 32768 clears bit 15 of relaystart1_16.
                    SetMaskValue(32768, 0, relaystart1_16);

                }
            }
        }



        /// <summary>
        /// From output 17 the start bits move to relaystartenable17_32 and relaystart17_32, using 1
        /// &lt;&lt; (n - 17). Output 17 is bit 0, value 1.
        /// </summary>
        private void CBStartactionoc17_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 17's start handler uses the same allowwrite guard.
            if (allowwrite)
            {
                if (CBStartactionoc17.Text == "None")
                {
                    // Only the enable bit is cleared. The relaystart17_32 bit for output 17 keeps
                    // its previous value.
                    SetMaskValue(1, 0, relaystartenable17_32);

                }
                if (CBStartactionoc17.Text == "OC On")
                {

                    // The 17 to 32 start pair is used here. Writing the 1 to 16 pair with the same
                    // mask would instead change output 1.
                    SetMaskValue(1, 1, relaystartenable17_32);
                    // Bit 0 of relaystart17_32 is set, so output 17 switches on at power-up.
                    SetMaskValue(1, 1, relaystart17_32);

                }
                // "OC Off" enables the start action and then clears the start bit, so output 17 is
                // switched off at power-up.
                if (CBStartactionoc17.Text == "OC Off")
                {

                    SetMaskValue(1, 1, relaystartenable17_32);
                    // Value 0 under mask 1 clears bit 0 of relaystart17_32.
                    SetMaskValue(1, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 18 uses 1 &lt;&lt; 1 = 2 in the 17 to 32 start registers.
        /// </summary>
        private void CBStartactionoc18_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 18 uses mask 2 = 1 << (18 - 17) in the start pair.
            if (allowwrite)
            {
                if (CBStartactionoc18.Text == "None")
                {
                    // "None" clears bit 1 of relaystartenable17_32 only.
                    SetMaskValue(2, 0, relaystartenable17_32);

                }
                if (CBStartactionoc18.Text == "OC On")
                {

                    // Both arguments are 2, setting bit 1 of relaystartenable17_32.
                    SetMaskValue(2, 2, relaystartenable17_32);
                    SetMaskValue(2, 2, relaystart17_32);

                }
                if (CBStartactionoc18.Text == "OC Off")
                {

                    SetMaskValue(2, 2, relaystartenable17_32);
                    // Value 0 under mask 2 clears bit 1 of relaystart17_32.
                    SetMaskValue(2, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 19 uses 1 &lt;&lt; 2 = 4.
        /// </summary>
        private void CBStartactionoc19_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 19 uses mask 4 = 1 << (19 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc19.Text == "None")
                {
                    // Mask 4 with value 0 clears output 19's start-enable bit only.
                    SetMaskValue(4, 0, relaystartenable17_32);

                }
                if (CBStartactionoc19.Text == "OC On")
                {

                    // Bit 2 of relaystartenable17_32 is set before the start bit.
                    SetMaskValue(4, 4, relaystartenable17_32);
                    SetMaskValue(4, 4, relaystart17_32);

                }
                if (CBStartactionoc19.Text == "OC Off")
                {

                    SetMaskValue(4, 4, relaystartenable17_32);
                    // Value 0 under mask 4 clears bit 2 of relaystart17_32.
                    SetMaskValue(4, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 20 uses 1 &lt;&lt; 3 = 8.
        /// </summary>
        private void CBStartactionoc20_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 20 uses mask 8 = 1 << (20 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc20.Text == "None")
                {
                    // "None" clears bit 3 of relaystartenable17_32.
                    SetMaskValue(8, 0, relaystartenable17_32);

                }
                if (CBStartactionoc20.Text == "OC On")
                {

                    // Mask and value 8 set bit 3 of relaystartenable17_32.
                    SetMaskValue(8, 8, relaystartenable17_32);
                    SetMaskValue(8, 8, relaystart17_32);

                }
                if (CBStartactionoc20.Text == "OC Off")
                {

                    SetMaskValue(8, 8, relaystartenable17_32);
                    // Value 0 under mask 8 clears bit 3 of relaystart17_32.
                    SetMaskValue(8, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 21 uses 1 &lt;&lt; 4 = 16.
        /// </summary>
        private void CBStartactionoc21_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 21 uses mask 16 = 1 << (21 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc21.Text == "None")
                {
                    // Mask 16 with value 0 clears output 21's start-enable bit only.
                    SetMaskValue(16, 0, relaystartenable17_32);

                }
                if (CBStartactionoc21.Text == "OC On")
                {

                    // Bit 4 of relaystartenable17_32 is set first.
                    SetMaskValue(16, 16, relaystartenable17_32);
                    SetMaskValue(16, 16, relaystart17_32);

                }
                if (CBStartactionoc21.Text == "OC Off")
                {

                    SetMaskValue(16, 16, relaystartenable17_32);
                    // Value 0 under mask 16 clears bit 4 of relaystart17_32.
                    SetMaskValue(16, 0, relaystart17_32);

                }
            }
        }



        /// <summary>
        /// Output 22 uses 1 &lt;&lt; 5 = 32.
        /// </summary>
        private void CBStartactionoc22_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 22 uses mask 32 = 1 << (22 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc22.Text == "None")
                {
                    // "None" clears bit 5 of relaystartenable17_32 only.
                    SetMaskValue(32, 0, relaystartenable17_32);

                }
                if (CBStartactionoc22.Text == "OC On")
                {

                    // Both arguments are 32, setting bit 5 of relaystartenable17_32.
                    SetMaskValue(32, 32, relaystartenable17_32);
                    SetMaskValue(32, 32, relaystart17_32);

                }
                if (CBStartactionoc22.Text == "OC Off")
                {

                    SetMaskValue(32, 32, relaystartenable17_32);
                    // Value 0 under mask 32 clears bit 5 of relaystart17_32.
                    SetMaskValue(32, 0, relaystart17_32);

                }
            }
        }

        /// <summary>
        /// Output 23 uses 1 &lt;&lt; 6 = 64.
        /// </summary>
        private void CBStartactionoc23_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 23 uses mask 64 = 1 << (23 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc23.Text == "None")
                {
                    // Mask 64 with value 0 clears output 23's start-enable bit only.
                    SetMaskValue(64, 0, relaystartenable17_32);

                }
                if (CBStartactionoc23.Text == "OC On")
                {

                    // Bit 6 of relaystartenable17_32 is set before the start bit.
                    SetMaskValue(64, 64, relaystartenable17_32);
                    SetMaskValue(64, 64, relaystart17_32);

                }
                if (CBStartactionoc23.Text == "OC Off")
                {

                    SetMaskValue(64, 64, relaystartenable17_32);
                    // Value 0 under mask 64 clears bit 6 of relaystart17_32.
                    SetMaskValue(64, 0, relaystart17_32);

                }
            }
        }

        /// <summary>
        /// Output 24 uses 1 &lt;&lt; 7 = 128.
        /// </summary>
        private void CBStartactionoc24_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 24 uses mask 128 = 1 << (24 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc24.Text == "None")
                {
                    // "None" clears bit 7 of relaystartenable17_32.
                    SetMaskValue(128, 0, relaystartenable17_32);

                }
                if (CBStartactionoc24.Text == "OC On")
                {

                    // Mask and value 128 set bit 7 of relaystartenable17_32.
                    SetMaskValue(128, 128, relaystartenable17_32);
                    SetMaskValue(128, 128, relaystart17_32);

                }
                if (CBStartactionoc24.Text == "OC Off")
                {

                    SetMaskValue(128, 128, relaystartenable17_32);
                    // Value 0 under mask 128 clears bit 7 of relaystart17_32.
                    SetMaskValue(128, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 25 uses 1 &lt;&lt; 8 = 256.
        /// </summary>
        private void CBStartactionoc25_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 25 uses mask 256 = 1 << (25 - 17).
            if (allowwrite)
            {
                if (CBStartactionoc25.Text == "None")
                {
                    // Mask 256 with value 0 clears output 25's start-enable bit only.
                    SetMaskValue(256, 0, relaystartenable17_32);

                }
                if (CBStartactionoc25.Text == "OC On")
                {

                    // Bit 8 of relaystartenable17_32 is set first.
                    SetMaskValue(256, 256, relaystartenable17_32);
                    SetMaskValue(256, 256, relaystart17_32);

                }
                if (CBStartactionoc25.Text == "OC Off")
                {

                    SetMaskValue(256, 256, relaystartenable17_32);
                    // Value 0 under mask 256 clears bit 8 of relaystart17_32.
                    SetMaskValue(256, 0, relaystart17_32);

                }
            }
        }
        /// <summary>
        /// Output 26 uses 1 &lt;&lt; 9 = 512 in the 17 to 32 start registers.
        /// </summary>
        private void CBStartactionoc26_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Output 26 is the highest output with a start handler here. It uses bit 9 of the 17
            // to 32 start pair.
            if (allowwrite)
            {
                if (CBStartactionoc26.Text == "None")
                {
                    // "None" clears bit 9 of relaystartenable17_32 and keeps output 26's start
                    // bit.
                    SetMaskValue(512, 0, relaystartenable17_32);

                }
                if (CBStartactionoc26.Text == "OC On")
                {

                    // Both arguments are 512, setting bit 9 of relaystartenable17_32.
                    SetMaskValue(512, 512, relaystartenable17_32);
                    SetMaskValue(512, 512, relaystart17_32);

                }
                if (CBStartactionoc26.Text == "OC Off")
                {

                    SetMaskValue(512, 512, relaystartenable17_32);
                    // Value 0 under mask 512 clears bit 9 of relaystart17_32, so output 26 is
                    // switched off at power-up.
                    SetMaskValue(512, 0, relaystart17_32);

                }
            }
        }
        #endregion
        #region Variables

        #endregion
    }
}
