/*
 * Handles range selections for analog inputs AI3 to AI8 and holds two helpers that share data with
 * FormMain. Each range handler works only while allowwrite is true. It matches the combo text to
 * one of six ranges, stores a span in rN and a half-span in dN, and passes a four-bit code to
 * SetMaskValue with index 4 (AI3, AI4) or 5 (AI5 to AI8). It then sets the unit label and sets
 * that input's bit through index 14; the off selection shows "x" and clears the bit instead.
 * Register copies a value, its text and an error field out of FormMain.Blocks, while Popis writes
 * status text into, or removes entries from, FormMain.FormResume.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Caldelio
{
	public partial class Form500 : Form
	{
        /// <summary>
        /// Picks the AI3 range by exact text match, so a caption that differs by even a space falls
        /// through every branch and changes nothing. Each range sends a code in the 0xF00 nibble
        /// under index 4 and sets bit 0x4 under index 14.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the handler leaves the fields, the labels and the masked
            // values untouched.
            if (allowwrite)
            {
                // AI3
                if (this.CbRangeAI3.Text == "-10+10V")
                {
                    // r3 is the width of the range and d3 its half-width, in the unit shown: -10
                    // to +10 V gives 20 and 10.
                    r3 = 20;
                    d3 = 10;
                    // 2560 is 0xA00, which fits inside mask 0xF00. The next ranges step by 0x100,
                    // up to 3840 (0xF00) for -20+20mA.
                    SetMaskValue(0xF00, 2560, 4);
                    AnalogInputsUnit3.Text = "V";
                    // Value equals mask here, so bit 0x4 is set under index 14; the off branch
                    // passes 0 to clear it.
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.Text == "-5+5V")
                {
                    r3 = 10;
                    d3 = 5;
                    SetMaskValue(0xF00, 2816, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.Text == "-1+1V")
                {
                    r3 = 2;
                    d3 = 1;
                    SetMaskValue(0xF00, 3072, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.Text == "-0.5+0.5V")
                {
                    // The unit switches to mV, so span and half-span are in millivolts: -0.5 to
                    // +0.5 V gives 1000 and 500.
                    r3 = 1000;
                    d3 = 500;
                    SetMaskValue(0xF00, 3328, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.Text == "-0.15+0.15V")
                {
                    // -0.15 to +0.15 V gives 300 and 150 in mV.
                    r3 = 300;
                    d3 = 150;
                    SetMaskValue(0xF00, 3584, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.Text == "-20+20mA")
                {
                    r3 = 40;
                    d3 = 20;
                    SetMaskValue(0xF00, 3840, 4);
                    AnalogInputsUnit3.Text = "mA";
                    SetMaskValue(0x4, 4, 14);
                }
                else if (this.CbRangeAI3.SelectedIndex == 6)
                {
                    // Reached only when the text matched none of the six ranges and the selected
                    // index is 6. The labels show "x", while r3, d3 and the 0xF00 nibble keep
                    // their last values.
                    AnalogInputsValue3.Text = "x";
                    LbAnalogInputsHexAI3.Text = "x";
                    AnalogInputsUnit3.Text = "x";
                    SetMaskValue(0x4, 0, 14);
                }
            }
        }

        /// <summary>
        /// Same layout as AI3 but in the 0xF000 nibble under index 4, with codes 40960 (0xA000) to
        /// 61440 (0xF000) and bit 0x8 under index 14.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // AI4
                if (this.CbRangeAI4.Text == "-10+10V")
                {
                    r4 = 20;
                    d4 = 10;
                    SetMaskValue(0xF000, 40960, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.Text == "-5+5V")
                {
                    r4 = 10;
                    d4 = 5;
                    SetMaskValue(0xF000, 45056, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.Text == "-1+1V")
                {
                    r4 = 2;
                    d4 = 1;
                    SetMaskValue(0xF000, 49152, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.Text == "-0.5+0.5V")
                {
                    r4 = 1000;
                    d4 = 500;
                    SetMaskValue(0xF000, 53248, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.Text == "-0.15+0.15V")
                {
                    r4 = 300;
                    d4 = 150;
                    SetMaskValue(0xF000, 57344, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.Text == "-20+20mA")
                {
                    r4 = 40;
                    d4 = 20;
                    SetMaskValue(0xF000, 61440, 4);
                    AnalogInputsUnit4.Text = "mA";
                    SetMaskValue(0x8, 8, 14);
                }
                else if (this.CbRangeAI4.SelectedIndex == 6)
                {
                    // Off state for AI4, also tested as selected index 6.
                    AnalogInputsValue4.Text = "x";
                    LbAnalogInputsHexAI4.Text = "x";
                    AnalogInputsUnit4.Text = "x";
                    SetMaskValue(0x8, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI5 moves to index 5 and uses its lowest nibble, mask 0xF, so the codes are the plain
        /// numbers 10 to 15. Its enable bit is 0x10 under index 14.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // AI5
                if (this.CbRangeAI5.Text == "-10+10V")
                {
                    r5 = 20;
                    d5 = 10;
                    SetMaskValue(0xF, 10, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.Text == "-5+5V")
                {
                    r5 = 10;
                    d5 = 5;
                    SetMaskValue(0xF, 11, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.Text == "-1+1V")
                {
                    r5 = 2;
                    d5 = 1;
                    SetMaskValue(0xF, 12, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.Text == "-0.5+0.5V")
                {
                    r5 = 1000;
                    d5 = 500;
                    SetMaskValue(0xF, 13, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.Text == "-0.15+0.15V")
                {
                    r5 = 300;
                    d5 = 150;
                    SetMaskValue(0xF, 14, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.Text == "-20+20mA")
                {
                    r5 = 40;
                    d5 = 20;
                    SetMaskValue(0xF, 15, 5);
                    AnalogInputsUnit5.Text = "mA";
                    SetMaskValue(0x10, 16, 14);
                }
                else if (this.CbRangeAI5.SelectedIndex == 5)
                {
                    // For AI5 the off state is tested as selected index 5, reached only after all
                    // six text tests fail.
                    AnalogInputsValue5.Text = "x";
                    LbAnalogInputsHexAI5.Text = "x";
                    AnalogInputsUnit5.Text = "x";
                    SetMaskValue(0x10, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI6 uses nibble 0xF0 under index 5, with codes 160 (0xA0) to 240 (0xF0) and bit 0x20
        /// under index 14; off is selected index 5.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // AI6
                if (this.CbRangeAI6.Text == "-10+10V")
                {
                    r6 = 20;
                    d6 = 10;
                    SetMaskValue(0xF0, 160, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.Text == "-5+5V")
                {
                    r6 = 10;
                    d6 = 5;
                    SetMaskValue(0xF0, 176, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.Text == "-1+1V")
                {
                    r6 = 2;
                    d6 = 1;
                    SetMaskValue(0xF0, 192, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.Text == "-0.5+0.5V")
                {
                    r6 = 1000;
                    d6 = 500;
                    SetMaskValue(0xF0, 208, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.Text == "-0.15+0.15V")
                {
                    r6 = 300;
                    d6 = 150;
                    SetMaskValue(0xF0, 224, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.Text == "-20+20mA")
                {
                    r6 = 40;
                    d6 = 20;
                    SetMaskValue(0xF0, 240, 5);
                    AnalogInputsUnit6.Text = "mA";
                    SetMaskValue(0x20, 32, 14);
                }
                else if (this.CbRangeAI6.SelectedIndex == 5)
                {
                    AnalogInputsValue6.Text = "x";
                    LbAnalogInputsHexAI6.Text = "x";
                    AnalogInputsUnit6.Text = "x";
                    SetMaskValue(0x20, 0, 14);
                }
            }

        }

        /// <summary>
        /// AI7 uses the same nibble values as AI3 (2560 to 3840 in mask 0xF00) but under index 5,
        /// and bit 0x40 under index 14; off is selected index 5.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // AI7
                if (this.CbRangeAI7.Text == "-10+10V")
                {
                    r7 = 20;
                    d7 = 10;
                    SetMaskValue(0xF00, 2560, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.Text == "-5+5V")
                {
                    r7 = 10;
                    d7 = 5;
                    SetMaskValue(0xF00, 2816, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.Text == "-1+1V")
                {
                    r7 = 2;
                    d7 = 1;
                    SetMaskValue(0xF00, 3072, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.Text == "-0.5+0.5V")
                {
                    r7 = 1000;
                    d7 = 500;
                    SetMaskValue(0xF00, 3328, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.Text == "-0.15+0.15V")
                {
                    r7 = 300;
                    d7 = 150;
                    SetMaskValue(0xF00, 3584, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.Text == "-20+20mA")
                {
                    r7 = 40;
                    d7 = 20;
                    SetMaskValue(0xF00, 3840, 5);
                    AnalogInputsUnit7.Text = "mA";
                    SetMaskValue(0x40, 64, 14);
                }
                else if (this.CbRangeAI7.SelectedIndex == 5)
                {
                    AnalogInputsValue7.Text = "x";
                    LbAnalogInputsHexAI7.Text = "x";
                    AnalogInputsUnit7.Text = "x";
                    SetMaskValue(0x40, 0, 14);
                }
            }

        }

        /// <summary>
        /// AI8 uses the same nibble values as AI4 (40960 to 61440 in mask 0xF000) but under index
        /// 5, and bit 0x80 under index 14; off is selected index 5.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // AI8
                if (this.CbRangeAI8.Text == "-10+10V")
                {
                    r8 = 20;
                    d8 = 10;
                    SetMaskValue(0xF000, 40960, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.Text == "-5+5V")
                {
                    r8 = 10;
                    d8 = 5;
                    SetMaskValue(0xF000, 45056, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.Text == "-1+1V")
                {
                    r8 = 2;
                    d8 = 1;
                    SetMaskValue(0xF000, 49152, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.Text == "-0.5+0.5V")
                {
                    r8 = 1000;
                    d8 = 500;
                    SetMaskValue(0xF000, 53248, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.Text == "-0.15+0.15V")
                {
                    r8 = 300;
                    d8 = 150;
                    SetMaskValue(0xF000, 57344, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.Text == "-20+20mA")
                {
                    r8 = 40;
                    d8 = 20;
                    SetMaskValue(0xF000, 61440, 5);
                    AnalogInputsUnit8.Text = "mA";
                    SetMaskValue(0x80, 128, 14);
                }
                else if (this.CbRangeAI8.SelectedIndex == 5)
                {
                    AnalogInputsValue8.Text = "x";
                    LbAnalogInputsHexAI8.Text = "x";
                    AnalogInputsUnit8.Text = "x";
                    SetMaskValue(0x80, 0, 14);
                }
            }

        }
        #region Summary for Regulators (2 way usage - Updates Resume and shows Resume)

        /// <summary>
        /// Looks up one register in the long[,] blocks of FormMain.Blocks for a channel. In each
        /// block, row 0 holds address, start, count and an error field, row 1 holds values, and row
        /// 2 holds the numbers turned into text.
        /// </summary>
        class Register
        {
            int channel;
            int adress;
            int register;
            /// <summary>
            /// When no block matches in the constructor, these keep their defaults: 0, null and 0.
            /// </summary>
            long longvalue;
            string stringvalue;
            int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Only the first block that matches is used; later blocks with the same address
                // and an overlapping range are never read.
                foreach (long[,] modbusblock in FormMain.Blocks[this.channel])
                {
                    // The address is compared as a long against column 0 of the block header.
                    if (modbusblock[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper test excludes start + count. With start 100 and count 10,
                        // register 109 is the last that passes and reads column 9.
                        if (modbusblock[0, 1] <= register && register < (modbusblock[0, 2] + modbusblock[0, 1]))
                        {
                            // Column = register - start. With start 100 and register 104, column 4
                            // of row 1 is read.
                            longvalue = modbusblock[1, (register - modbusblock[0, 1])];
                            // Convert.ToString of a long gives its decimal text, so a cell holding
                            // 42 yields "42".
                            stringvalue = Convert.ToString(modbusblock[2, (register - modbusblock[0, 1])]);
                            // The error field belongs to the whole block, so every register in one
                            // block reports the same value; a header above the Int32 range makes
                            // Convert.ToInt32 throw OverflowException.
                            errorvalue = (Convert.ToInt32(modbusblock[0, 3]));
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor lookup for a new channel, address and register. If nothing
            /// matches, the earlier value, text and error stay in place, so callers see data from
            /// the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                // The search uses the channel argument; the stored channel field keeps the value
                // given to the constructor.
                foreach (long[,] modbusblock in FormMain.Blocks[channel])
                {
                    if (modbusblock[0, 0] == Convert.ToInt64(adress))
                    {
                        // Same half-open range test as in the constructor.
                        if (modbusblock[0, 1] <= register && register < (modbusblock[0, 2] + modbusblock[0, 1]))
                        {
                            longvalue = modbusblock[1, (register - modbusblock[0, 1])];
                            stringvalue = Convert.ToString(modbusblock[2, (register - modbusblock[0, 1])]);
                            errorvalue = (Convert.ToInt32(modbusblock[0, 3]));
                            break;
                        }

                    }
                }

            }

            /// <summary>
            /// Read-only views of the last values found; the class never writes back to
            /// FormMain.Blocks.
            /// </summary>
            public long LongValue
            {
                get { return longvalue; }
            }
            public string StringValue
            {
                get { return stringvalue; }
            }
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }
        /// <summary>
        /// Writes into the string[,] entries of FormMain.FormResume, each found by channel text in
        /// cell [0,0] and address text in cell [0,1]. StringValue only echoes the last status
        /// passed in.
        /// </summary>
        class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Stores the arguments, then puts statusvalue into column statusindex of row 2 in the
            /// first matching entry. If no entry matches, FormResume is unchanged.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] resume in FormMain.FormResume)
                {
                    // Matching is by exact text, so channel 2 matches "2" but not "02" or " 2".
                    if (resume[0, 0] == channel.ToString())
                    {
                        if (resume[0, 1] == (adress.ToString()))
                        {
                            // An entry with fewer than three rows, or a statusindex outside its
                            // columns, throws IndexOutOfRangeException.
                            resume[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }//Update

            /// <summary>
            /// Removes only the first entry with the same channel and address text; any further
            /// duplicates stay.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] resume in FormMain.FormResume)
                {
                    if (resume[0, 0] == channel.ToString())
                    {
                        if (resume[0, 1] == (adress.ToString()))
                        {
                            // The loop must end right after Remove, because standard .NET
                            // collections throw if enumeration goes on after they change.
                            FormMain.FormResume.Remove(resume);
                            break;
                        }
                    }
                }
            }//Remove

            /// <summary>
            /// Null until Update is called; Remove does not change it.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }
        }

        #endregion
    }
}
