/*
 * Configures the input range of eight analog channels and holds two helpers that read or write a
 * single device value through the Modbus driver. Each range handler runs only while allowwrite is
 * true. It stores a span r and half-span d for its channel and writes a four-bit range code into
 * that channel's nibble with SetMaskValue, using target 4 for channels 1 to 4 and 5 for channels 5
 * to 8. It then updates the unit label and sets or clears the channel's bit in target 14. Both
 * helpers call CreateAndRegisterVariables first and then share the mStatus, mStatusItem and
 * attributes fields, so they must not overlap with other code using those fields.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormM500_fw_0106 : Form
    {
        /// <summary>
        /// Waits two seconds, registers the variables with argument 2, writes the fixed value 42304
        /// to the device and waits four more seconds. Thread.Sleep blocks the calling thread for
        /// the whole six seconds, so calling this from the UI thread freezes the form for that
        /// time.
        /// </summary>
        private void spankalib()
        {
            // Two-second pause on the calling thread before the variables are registered again.
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(2);

            // This read is kept for its out parameter. The attributes it returns are passed
            // unchanged to SetInt64Value below, while the value itself is replaced on the next
            // line.
            longvalue = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Unscaled);
            longvalue = 42304;
            // The value goes in as IOPValue with no scaling, so 42304 reaches the driver as a raw
            // integer. WriteItem then sends mStatusItem to the device.
            mStatus.SetInt64Value(ValueSelection.IOPValue, longvalue, attributes, ValueTransformation.Unscaled);
            mDriver.WriteItem(mStatusItem);

            // Four-second wait after the write before returning, again blocking the calling
            // thread.
            System.Threading.Thread.Sleep(4000);
        }

        /// <summary>
        /// Reads the value for the given register into vysledek as decimal text scaled to the
        /// variable's range, making at most three reads. After each read only the Null quality flag
        /// is tested. If the third read is still Null, the method just logs a message and vysledek
        /// keeps whatever that last read produced. Callers can tell failure only from the log or
        /// from the attributes field left behind.
        /// </summary>
        private void hodnotachannelu(int register)
        {
            System.Threading.Thread.Sleep(2000);
            // Variables are registered anew with the given register on every call, before the
            // first UpdateItem reads through mStatusItem.
            CreateAndRegisterVariables(register);
            mDriver.UpdateItem(mStatusItem);

            // ScaledToVariableRange applies the variable's scaling before ToString, so vysledek
            // holds whole-number text, since GetInt64 returns a 64-bit integer.
            vysledek = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.ScaledToVariableRange).ToString();

            // Quality is a flag set. Masking with Null and comparing tests only that one flag and
            // ignores any other quality bits that may be set.
            bool badQuality = (attributes.Quality & VariableQuality.Null) == VariableQuality.Null;

            // First retry: a fresh UpdateItem and read, with badQuality recomputed so the next
            // check sees the new result.
            if (badQuality == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.ScaledToVariableRange).ToString();
                badQuality = (attributes.Quality & VariableQuality.Null) == VariableQuality.Null;
            }

            // The second retry runs only if the first retry also came back with the Null flag.
            if (badQuality == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.ScaledToVariableRange).ToString();
                badQuality = (attributes.Quality & VariableQuality.Null) == VariableQuality.Null;
            }

            // After three Null reads the method only logs. It does not throw, return a status or
            // clear vysledek.
            if (badQuality == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }

        /// <summary>
        /// Applies the range chosen for channel 1, only while allowwrite is true, so changing the
        /// list from code with allowwrite false writes nothing. Ranges are matched by exact text,
        /// but the off choice is matched by SelectedIndex 6. An entry whose text matches no range
        /// and is not at index 6 does nothing.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI1.Text == "-10+10V")
                {
                    // r1 is the full span and d1 half of it, in the unit shown: -10..+10 V gives
                    // 20 and 10.
                    r1 = 20.0; d1 = 10.0;
                    // 0x0000 | 0x000F is 0x000F, the lowest nibble, so code 0xA is aligned to bits
                    // 0 to 3 of target 4 for channel 1.
                    SetMaskValue(0x0000 | 0x000F, 0x000A, 4);
                    AnalogInputsUnit1.Text = "V";
                    // (1 & 0xFFFF) is 1, so mask 1 with value 1 sets bit 0, channel 1's bit, in
                    // target 14.
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.Text == "-5+5V")
                {
                    r1 = 10.0; d1 = 5.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000B, 4);
                    AnalogInputsUnit1.Text = "V";
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.Text == "-1+1V")
                {
                    r1 = 2.0; d1 = 1.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000C, 4);
                    AnalogInputsUnit1.Text = "V";
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.Text == "-0.5+0.5V")
                {
                    // In the millivolt ranges the span is in mV: -0.5..+0.5 V gives r1 = 1000 and
                    // d1 = 500, not 1 and 0.5.
                    r1 = 1000; d1 = 500.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000D, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.Text == "-0.15+0.15V")
                {
                    r1 = 300; d1 = 150.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000E, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.Text == "-20+20mA")
                {
                    r1 = 40.0; d1 = 20.0;
                    // The codes run 0xA to 0xF in the order of the six range branches, and 0xF
                    // selects -20..+20 mA.
                    SetMaskValue(0x0000 | 0x000F, 0x000F, 4);
                    AnalogInputsUnit1.Text = "mA";
                    SetMaskValue((1 & 0xFFFF), 1, 14);

                }
                else if (CbRangeAI1.SelectedIndex == 6)
                {
                    // Off shows x in the value, hex and unit labels and clears channel 1's bit in
                    // target 14. r1, d1 and the range nibble keep their last values.
                    AnalogInputsValue1.Text = "x";
                    LbAnalogInputsHexAI1.Text = "x";
                    AnalogInputsUnit1.Text = "x";
                    SetMaskValue((1 & 0xFFFF), 0, 14);

                }
            }
        }

        /// <summary>
        /// Same scheme as channel 1, shifted one nibble: mask 0x00F0 with codes 0x00A0 to 0x00F0 in
        /// target 4, and bit value 2 in target 14.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI2.Text == "-10+10V")
                {
                    r2 = 20.0; d2 = 10.0;
                    // 0x00A0 is code A already shifted into bits 4 to 7 to match mask 0x00F0.
                    SetMaskValue(0x0000 | 0x00F0, 0x00A0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.Text == "-5+5V")
                {
                    r2 = 10.0; d2 = 5.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00B0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.Text == "-1+1V")
                {
                    r2 = 2.0; d2 = 1.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00C0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.Text == "-0.5+0.5V")
                {
                    r2 = 1000; d2 = 500.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00D0, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.Text == "-0.15+0.15V")
                {
                    // -0.15..+0.15 V is kept in mV: r2 = 300 and d2 = 150.
                    r2 = 300; d2 = 150.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00E0, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.Text == "-20+20mA")
                {
                    r2 = 40.0; d2 = 20.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00F0, 4);
                    AnalogInputsUnit2.Text = "mA";
                    SetMaskValue((2 & 0xFFFF), 2, 14);

                }
                else if (CbRangeAI2.SelectedIndex == 6)
                {
                    AnalogInputsValue2.Text = "x";
                    LbAnalogInputsHexAI2.Text = "x";
                    AnalogInputsUnit2.Text = "x";
                    // Mask 2 with value 0 clears only bit 1 of target 14, leaving r2, d2 and the
                    // nibble as they were.
                    SetMaskValue((2 & 0xFFFF), 0, 14);

                }
            }
        }

        /// <summary>
        /// Channel 3 uses the third nibble of target 4, mask 0x0F00 with codes 0x0A00 to 0x0F00,
        /// and bit value 4 (bit 2) in target 14.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI3.Text == "-10+10V")
                {
                    r3 = 20.0; d3 = 10.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0A00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.Text == "-5+5V")
                {
                    r3 = 10.0; d3 = 5.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0B00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.Text == "-1+1V")
                {
                    r3 = 2.0; d3 = 1.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0C00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.Text == "-0.5+0.5V")
                {
                    // r3 = 1000 and d3 = 500 are millivolts, matching the mV label set two lines
                    // later.
                    r3 = 1000; d3 = 500.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0D00, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.Text == "-0.15+0.15V")
                {
                    r3 = 300; d3 = 150.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0E00, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.Text == "-20+20mA")
                {
                    r3 = 40.0; d3 = 20.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0F00, 4);
                    AnalogInputsUnit3.Text = "mA";
                    SetMaskValue((4 & 0xFFFF), 4, 14);

                }
                else if (CbRangeAI3.SelectedIndex == 6)
                {
                    AnalogInputsValue3.Text = "x";
                    LbAnalogInputsHexAI3.Text = "x";
                    AnalogInputsUnit3.Text = "x";
                    // Mask 4 with value 0 clears only channel 3's bit 2 in target 14.
                    SetMaskValue((4 & 0xFFFF), 0, 14);

                }


            }
        }

        /// <summary>
        /// Channel 4 fills the top nibble of target 4 (mask 0xF000) and uses bit value 8 (bit 3) in
        /// target 14. With channels 1 to 3 this covers all four nibbles of that target.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {

                if (CbRangeAI4.Text == "-10+10V")
                {
                    r4 = 20.0; d4 = 10.0;
                    // 0xA000 is code A shifted twelve bits, the same code channel 1 writes as
                    // 0x000A.
                    SetMaskValue(0x0000 | 0xF000, 0xA000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.Text == "-5+5V")
                {
                    r4 = 10.0; d4 = 5.0;
                    SetMaskValue(0x0000 | 0xF000, 0xB000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.Text == "-1+1V")
                {
                    r4 = 2.0; d4 = 1.0;
                    SetMaskValue(0x0000 | 0xF000, 0xC000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.Text == "-0.5+0.5V")
                {
                    r4 = 1000; d4 = 500.0;
                    SetMaskValue(0x0000 | 0xF000, 0xD000, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.Text == "-0.15+0.15V")
                {
                    r4 = 300; d4 = 150.0;
                    SetMaskValue(0x0000 | 0xF000, 0xE000, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.Text == "-20+20mA")
                {
                    // Current range: r4 = 40 and d4 = 20 for -20..+20 mA.
                    r4 = 40.0; d4 = 20.0;
                    SetMaskValue(0x0000 | 0xF000, 0xF000, 4);
                    AnalogInputsUnit4.Text = "mA";
                    SetMaskValue((8 & 0xFFFF), 8, 14);

                }
                else if (CbRangeAI4.SelectedIndex == 6)
                {
                    AnalogInputsValue4.Text = "x";
                    LbAnalogInputsHexAI4.Text = "x";
                    AnalogInputsUnit4.Text = "x";
                    // Mask 8 with value 0 clears only bit 3 of target 14.
                    SetMaskValue((8 & 0xFFFF), 0, 14);

                }
            }
        }

        /// <summary>
        /// Channels 5 to 8 repeat the nibble layout of channels 1 to 4 in target 5 instead of 4,
        /// starting again at mask 0x000F. Channel 5's bit in target 14 is value 16 (bit 4).
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI5.Text == "-10+10V")
                {
                    r5 = 20.0; d5 = 10.0;
                    // Code 0x000A here lands in target 5, so it does not collide with channel 1's
                    // 0x000A in target 4.
                    SetMaskValue(0x0000 | 0x000F, 0x000A, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.Text == "-5+5V")
                {
                    r5 = 10.0; d5 = 5.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000B, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.Text == "-1+1V")
                {
                    r5 = 2.0; d5 = 1.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000C, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.Text == "-0.5+0.5V")
                {
                    r5 = 1000; d5 = 500.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000D, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.Text == "-0.15+0.15V")
                {
                    r5 = 300; d5 = 150.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000E, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.Text == "-20+20mA")
                {
                    r5 = 40.0; d5 = 20.0;
                    SetMaskValue(0x0000 | 0x000F, 0x000F, 5);
                    AnalogInputsUnit5.Text = "mA";
                    SetMaskValue((16 & 0xFFFF), 16, 14);

                }
                else if (CbRangeAI5.SelectedIndex == 5)
                {
                    // Channels 5 to 8 test SelectedIndex 5 for off, not 6 as channels 1 to 4 do,
                    // so their lists must hold the off entry at index 5 for this branch to run.
                    AnalogInputsValue5.Text = "x";
                    LbAnalogInputsHexAI5.Text = "x";
                    AnalogInputsUnit5.Text = "x";
                    SetMaskValue((16 & 0xFFFF), 0, 14);

                }
            }
        }

        /// <summary>
        /// Channel 6 uses mask 0x00F0 of target 5 and bit value 32 (bit 5) in target 14.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI6.Text == "-10+10V")
                {
                    r6 = 20.0; d6 = 10.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00A0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.Text == "-5+5V")
                {
                    r6 = 10.0; d6 = 5.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00B0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.Text == "-1+1V")
                {
                    r6 = 2.0; d6 = 1.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00C0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.Text == "-0.5+0.5V")
                {
                    // Millivolt span again: r6 = 1000, d6 = 500 for -0.5..+0.5 V.
                    r6 = 1000; d6 = 500.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00D0, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.Text == "-0.15+0.15V")
                {
                    r6 = 300; d6 = 150.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00E0, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.Text == "-20+20mA")
                {
                    r6 = 40.0; d6 = 20.0;
                    SetMaskValue(0x0000 | 0x00F0, 0x00F0, 5);
                    AnalogInputsUnit6.Text = "mA";
                    SetMaskValue((32 & 0xFFFF), 32, 14);

                }
                else if (CbRangeAI6.SelectedIndex == 5)
                {
                    AnalogInputsValue6.Text = "x";
                    LbAnalogInputsHexAI6.Text = "x";
                    AnalogInputsUnit6.Text = "x";
                    // Mask 32 with value 0 clears only bit 5 and leaves the range nibble as it
                    // was.
                    SetMaskValue((32 & 0xFFFF), 0, 14);

                }
            }
        }
        /// <summary>
        /// Channel 7 uses mask 0x0F00 of target 5 and bit value 64 (bit 6) in target 14.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI7.Text == "-10+10V")
                {
                    r7 = 20.0; d7 = 10.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0A00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.Text == "-5+5V")
                {
                    r7 = 10.0; d7 = 5.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0B00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.Text == "-1+1V")
                {
                    r7 = 2.0; d7 = 1.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0C00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.Text == "-0.5+0.5V")
                {
                    r7 = 1000; d7 = 500.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0D00, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.Text == "-0.15+0.15V")
                {
                    // -0.15..+0.15 V gives r7 = 300 and d7 = 150 in mV, with code 0xE shifted to
                    // 0x0E00.
                    r7 = 300; d7 = 150.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0E00, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.Text == "-20+20mA")
                {
                    r7 = 40.0; d7 = 20.0;
                    SetMaskValue(0x0000 | 0x0F00, 0x0F00, 5);
                    AnalogInputsUnit7.Text = "mA";
                    SetMaskValue((64 & 0xFFFF), 64, 14);

                }
                else if (CbRangeAI7.SelectedIndex == 5)
                {
                    AnalogInputsValue7.Text = "x";
                    LbAnalogInputsHexAI7.Text = "x";
                    AnalogInputsUnit7.Text = "x";
                    // Mask 64 with value 0 clears only bit 6 of target 14.
                    SetMaskValue((64 & 0xFFFF), 0, 14);

                }


            }
        }
        /// <summary>
        /// Channel 8 uses the top nibble (mask 0xF000) of target 5 and bit value 128 (bit 7) in
        /// target 14. Together the eight channels' bits span 0x00FF of that target.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI8.Text == "-10+10V")
                {
                    r8 = 20.0; d8 = 10.0;
                    SetMaskValue(0x0000 | 0xF000, 0xA000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.Text == "-5+5V")
                {
                    r8 = 10.0; d8 = 5.0;
                    SetMaskValue(0x0000 | 0xF000, 0xB000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.Text == "-1+1V")
                {
                    r8 = 2.0; d8 = 1.0;
                    SetMaskValue(0x0000 | 0xF000, 0xC000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.Text == "-0.5+0.5V")
                {
                    r8 = 1000; d8 = 500.0;
                    SetMaskValue(0x0000 | 0xF000, 0xD000, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.Text == "-0.15+0.15V")
                {
                    r8 = 300; d8 = 150.0;
                    SetMaskValue(0x0000 | 0xF000, 0xE000, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.Text == "-20+20mA")
                {
                    // Current range for channel 8: r8 = 40, d8 = 20, code 0xF000.
                    r8 = 40.0; d8 = 20.0;
                    SetMaskValue(0x0000 | 0xF000, 0xF000, 5);
                    AnalogInputsUnit8.Text = "mA";
                    SetMaskValue((128 & 0xFFFF), 128, 14);

                }
                else if (CbRangeAI8.SelectedIndex == 5)
                {
                    AnalogInputsValue8.Text = "x";
                    LbAnalogInputsHexAI8.Text = "x";
                    AnalogInputsUnit8.Text = "x";
                    // Mask 128 with value 0 clears only bit 7. r8 and d8 stay as they were.
                    SetMaskValue((128 & 0xFFFF), 0, 14);

                }
            }
        }
        /// <summary>
        /// Releases the components container only when disposing is true and the container exists,
        /// then lets Form release its own resources. On a call with disposing false, the managed
        /// components are left untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
