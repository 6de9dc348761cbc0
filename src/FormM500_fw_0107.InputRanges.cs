/*
 * Turns a range picked in one of eight analog-input combo boxes into a span, a limit, a unit label
 * and two SetMaskValue calls, and adds two helpers that read from and write to the device through
 * mDriver, mStatus and mStatusItem. Each range handler acts only while allowwrite is true. It
 * passes its channel's nibble with 4 (AI1–AI4) or 5 (AI5–AI8), and its own flag bit with 14.
 * hodnotachannelu reads a register's value into vysledek with up to three attempts, and spankalib
 * writes a fixed value after CreateAndRegisterVariables(2). Both helpers call
 * CreateAndRegisterVariables before using mStatus and block the calling thread with Sleep.
 */
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormM500_fw_0107 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the constant 42304 to the item set up for 2 and sends it to the device. With a 2
        /// s pause before registering and a 4 s pause after the write, the method blocks its caller
        /// for at least six seconds.
        /// </summary>
        private void spankalib()
        {
            //writes the value to a communication variable (in the correct format)
            System.Threading.Thread.Sleep(2000);
          // Called with 2 before any use of mStatus, so the read and the write below go through
          // what was set up for 2.
          CreateAndRegisterVariables(2);

            // This read is kept for its out parameter: attributes is handed to SetInt64Value
            // below, while the value read is replaced on the next line.
            longvalue = mStatus.GetInt64(ValueSelection.Plc, out attributes, ValueTransformation.WithScaling);
            longvalue = 42304;
            // Only the desired value is set here; nothing is sent until WriteItem is called with
            // mStatusItem.
            mStatus.SetInt64Value(ValueSelection.Desired, longvalue, attributes, ValueTransformation.WithScaling);


            //writes value to the device
            mDriver.WriteItem(mStatusItem);
            // Holds the caller four seconds after WriteItem returns.
            System.Threading.Thread.Sleep(4000);
        }

        /// <summary>
        /// Reads the value for the given register into vysledek as a decimal string, using the
        /// WithScalingFornMax transformation, and retries on acquisition failure. At most three
        /// reads are made, and each failed one appends a numbered message to TbInfo. If the third
        /// read also fails, vysledek still holds the string from that read, so a caller that must
        /// tell a failure apart has to check attributes.Quality itself.
        /// </summary>
        private void hodnotachannelu(int register)
        {
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(register);
            // Each attempt pairs UpdateItem with GetInt64 and a quality check, so a retry repeats
            // the whole sequence rather than only the conversion.
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.Plc, out attributes, ValueTransformation.WithScalingFornMax).ToString();
            // A read counts as failed only when the AcquisitionFailed flag is set in Quality;
            // other quality flags do not trigger a retry.
            bool comerror = (attributes.Quality & ItemQualities.AcquisitionFailed) == ItemQualities.AcquisitionFailed;

            if (comerror == true)
            {
                // First retry: logs, repeats the read and recomputes comerror so the next block
                // sees the outcome of this attempt.
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Plc, out attributes, ValueTransformation.WithScalingFornMax).ToString();
                comerror = (attributes.Quality & ItemQualities.AcquisitionFailed) == ItemQualities.AcquisitionFailed;

            }
            // Runs only if the second read also failed, because comerror was recomputed inside the
            // block above.
            if (comerror == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Plc, out attributes, ValueTransformation.WithScalingFornMax).ToString();
                comerror = (attributes.Quality & ItemQualities.AcquisitionFailed) == ItemQualities.AcquisitionFailed;

            }
            // After a third failed read only a message is logged; the method returns normally and
            // nothing is thrown.
            if (comerror == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }
        }
        /// <summary>
        /// Applies the range chosen for AI1. Each recognised range stores r1 as the full span and
        /// d1 as its positive limit, both in the unit shown, so r1 is always twice d1. It puts code
        /// 10 to 15 into the low nibble passed with 4 and sets bit 0x01 passed with 14. Matching is
        /// by exact, case-sensitive text, so an entry whose wording differs from these strings
        /// changes nothing.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the selection changes only the combo box: r1, d1, the unit
            // label and both masks stay as they were.
            if (allowwrite == true)
            {
                if (CbRangeAI1.Text == "-10+10V")
                {
                    r1 = 20;
                    d1 = 10;
                    // Mask 0xF keeps AI1 to bits 0–3. Value 10 (0xA) is the code for this range,
                    // and the following ranges use 11 to 15 in the order they appear.
                    SetMaskValue(0xF, 10, 4);
                    AnalogInputsUnit1.Text = "V";
                    // Value equals mask, so this sets AI1's bit passed with 14; the last branch
                    // passes 0 with the same mask to clear it.
                    SetMaskValue(0x01, 1, 14);

                }
                else if (CbRangeAI1.Text == "-5+5V")
                {
                    r1 = 10;
                    d1 = 5;
                    SetMaskValue(0xF, 11, 4);
                    AnalogInputsUnit1.Text = "V";
                    SetMaskValue(0x01, 1, 14);
                }
                else if (CbRangeAI1.Text == "-1+1V")
                {
                    r1 = 2;
                    d1 = 1;
                    SetMaskValue(0xF, 12, 4);
                    AnalogInputsUnit1.Text = "V";
                    SetMaskValue(0x01, 1, 14);
                }
                else if (CbRangeAI1.Text == "-0.5+0.5V")
                {
                    // The millivolt ranges scale r1 and d1 by 1000 to match the mV label: ±0.5 V
                    // gives span 1000 and limit 500.
                    r1 = 1000;
                    d1 = 500;
                    SetMaskValue(0xF, 13, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue(0x01, 1, 14);
                }
                else if (CbRangeAI1.Text == "-0.15+0.15V")
                {
                    r1 = 300;
                    d1 = 150;
                    SetMaskValue(0xF, 14, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue(0x01, 1, 14);
                }
                else if (CbRangeAI1.Text == "-20+20mA")
                {
                    // Current range: span 40 and limit 20 in mA, with code 15, the largest value a
                    // 4-bit field holds.
                    r1 = 40;
                    d1 = 20;
                    SetMaskValue(0xF, 15, 4);
                    AnalogInputsUnit1.Text = "mA";
                    SetMaskValue(0x01, 1, 14);
                }
                else if (CbRangeAI1.SelectedIndex == 6)
                {
                    AnalogInputsValue1.Text = "x";
                    LbAnalogInputsHexAI1.Text = "x";
                    AnalogInputsUnit1.Text = "x";
                    SetMaskValue(0x01, 0, 14);


                }
            }
        }

        /// <summary>
        /// Same scheme as AI1 on the second nibble: mask 0xF0 with values 0xA0 to 0xF0, so AI1's
        /// bits are outside the mask, and flag 0x02 passed with 14.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI2.Text == "-10+10V")
                {
                    r2 = 20;
                    d2 = 10;
                    // 0xA0 is code 10 shifted left four bits into AI2's nibble; for example
                    // -20+20mA gives 0xF0, equal to the whole mask.
                    SetMaskValue(0xF0, 0xA0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.Text == "-5+5V")
                {
                    r2 = 10;
                    d2 = 5;
                    SetMaskValue(0xF0, 0xB0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.Text == "-1+1V")
                {
                    r2 = 2;
                    d2 = 1;
                    SetMaskValue(0xF0, 0xC0, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.Text == "-0.5+0.5V")
                {
                    r2 = 1000;
                    d2 = 500;
                    SetMaskValue(0xF0, 0xD0, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.Text == "-0.15+0.15V")
                {
                    r2 = 300;
                    d2 = 150;
                    SetMaskValue(0xF0, 0xE0, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.Text == "-20+20mA")
                {
                    r2 = 40;
                    d2 = 20;
                    SetMaskValue(0xF0, 0xF0, 4);
                    AnalogInputsUnit2.Text = "mA";
                    SetMaskValue(0x02, 2, 14);

                }
                else if (CbRangeAI2.SelectedIndex == 6)
                {
                    AnalogInputsValue2.Text = "x";
                    LbAnalogInputsHexAI2.Text = "x";
                    AnalogInputsUnit2.Text = "x";
                    // Only 0x02 is in the mask, so AI1 and the other channels keep their flag
                    // bits.
                    SetMaskValue(0x02, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI3 uses the third nibble (mask 0xF00, values 0xA00 to 0xF00) and flag 0x04 passed with
        /// 14; spans, limits and units match AI1.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI3.Text == "-10+10V")
                {
                    r3 = 20;
                    d3 = 10;
                    SetMaskValue(0xF00, 0xA00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.Text == "-5+5V")
                {
                    r3 = 10;
                    d3 = 5;
                    SetMaskValue(0xF00, 0xB00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.Text == "-1+1V")
                {
                    r3 = 2;
                    d3 = 1;
                    SetMaskValue(0xF00, 0xC00, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.Text == "-0.5+0.5V")
                {
                    r3 = 1000;
                    d3 = 500;
                    SetMaskValue(0xF00, 0xD00, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.Text == "-0.15+0.15V")
                {
                    r3 = 300;
                    d3 = 150;
                    SetMaskValue(0xF00, 0xE00, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.Text == "-20+20mA")
                {
                    r3 = 40;
                    d3 = 20;
                    SetMaskValue(0xF00, 0xF00, 4);
                    AnalogInputsUnit3.Text = "mA";
                    SetMaskValue(0x04, 4, 14);

                }
                else if (CbRangeAI3.SelectedIndex == 6)
                {
                    AnalogInputsValue3.Text = "x";
                    LbAnalogInputsHexAI3.Text = "x";
                    AnalogInputsUnit3.Text = "x";
                    // Passing 0 with mask 0x04 clears AI3's flag; the nibble passed with 4 keeps
                    // its last code.
                    SetMaskValue(0x04, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI4 takes the top nibble passed with 4 (mask 0xF000), so AI1–AI4 together cover all
        /// sixteen bits of that group; its flag is 0x08 passed with 14.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI4.Text == "-10+10V")
                {
                    r4 = 20;
                    d4 = 10;
                    SetMaskValue(0xF000, 0xA000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.Text == "-5+5V")
                {
                    r4 = 10;
                    d4 = 5;
                    SetMaskValue(0xF000, 0xB000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.Text == "-1+1V")
                {
                    r4 = 2;
                    d4 = 1;
                    SetMaskValue(0xF000, 0xC000, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.Text == "-0.5+0.5V")
                {
                    r4 = 1000;
                    d4 = 500;
                    SetMaskValue(0xF000, 0xD000, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.Text == "-0.15+0.15V")
                {
                    r4 = 300;
                    d4 = 150;
                    SetMaskValue(0xF000, 0xE000, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.Text == "-20+20mA")
                {
                    r4 = 40;
                    d4 = 20;
                    SetMaskValue(0xF000, 0xF000, 4);
                    AnalogInputsUnit4.Text = "mA";
                    SetMaskValue(0x08, 8, 14);

                }
                else if (CbRangeAI4.SelectedIndex == 6)
                {
                    AnalogInputsValue4.Text = "x";
                    LbAnalogInputsHexAI4.Text = "x";
                    AnalogInputsUnit4.Text = "x";
                    SetMaskValue(0x08, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI5 starts the second group: the same codes 10 to 15 in the low nibble, but passed with
        /// 5 instead of 4, and flag 0x10 (16) passed with 14.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI5.Text == "-10+10V")
                {
                    r5 = 20;
                    d5 = 10;
                    SetMaskValue(0xF, 10, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.Text == "-5+5V")
                {
                    r5 = 10;
                    d5 = 5;
                    SetMaskValue(0xF, 11, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.Text == "-1+1V")
                {
                    r5 = 2;
                    d5 = 1;
                    SetMaskValue(0xF, 12, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.Text == "-0.5+0.5V")
                {
                    r5 = 1000;
                    d5 = 500;
                    SetMaskValue(0xF, 13, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.Text == "-0.15+0.15V")
                {
                    r5 = 300;
                    d5 = 150;
                    SetMaskValue(0xF, 14, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.Text == "-20+20mA")
                {
                    r5 = 40;
                    d5 = 20;
                    SetMaskValue(0xF, 15, 5);
                    AnalogInputsUnit5.Text = "mA";
                    SetMaskValue(0x10, 16, 14);

                }
                else if (CbRangeAI5.SelectedIndex == 5)
                {
                    AnalogInputsValue5.Text = "x";
                    LbAnalogInputsHexAI5.Text = "x";
                    AnalogInputsUnit5.Text = "x";
                    SetMaskValue(0x10, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI6 uses mask 0xF0 with values 0xA0 to 0xF0 passed with 5, and flag 0x20 (32) passed
        /// with 14.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI6.Text == "-10+10V")
                {
                    r6 = 20;
                    d6 = 10;
                    SetMaskValue(0xF0, 0xA0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.Text == "-5+5V")
                {
                    r6 = 10;
                    d6 = 5;
                    SetMaskValue(0xF0, 0xB0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.Text == "-1+1V")
                {
                    r6 = 2;
                    d6 = 1;
                    SetMaskValue(0xF0, 0xC0, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.Text == "-0.5+0.5V")
                {
                    r6 = 1000;
                    d6 = 500;
                    SetMaskValue(0xF0, 0xD0, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.Text == "-0.15+0.15V")
                {
                    r6 = 300;
                    d6 = 150;
                    SetMaskValue(0xF0, 0xE0, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.Text == "-20+20mA")
                {
                    r6 = 40;
                    d6 = 20;
                    SetMaskValue(0xF0, 0xF0, 5);
                    AnalogInputsUnit6.Text = "mA";
                    SetMaskValue(0x20, 32, 14);

                }
                else if (CbRangeAI6.SelectedIndex == 5)
                {
                    AnalogInputsValue6.Text = "x";
                    LbAnalogInputsHexAI6.Text = "x";
                    AnalogInputsUnit6.Text = "x";
                    SetMaskValue(0x20, 0, 14);
                }
            }
        }

        /// <summary>
        /// AI7 uses mask 0xF00 with values 0xA00 to 0xF00 passed with 5, and flag 0x40 (64) passed
        /// with 14.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI7.Text == "-10+10V")
                {
                    r7 = 20;
                    d7 = 10;
                    SetMaskValue(0xF00, 0xA00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.Text == "-5+5V")
                {
                    r7 = 10;
                    d7 = 5;
                    SetMaskValue(0xF00, 0xB00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.Text == "-1+1V")
                {
                    r7 = 2;
                    d7 = 1;
                    SetMaskValue(0xF00, 0xC00, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.Text == "-0.5+0.5V")
                {
                    r7 = 1000;
                    d7 = 500;
                    SetMaskValue(0xF00, 0xD00, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.Text == "-0.15+0.15V")
                {
                    r7 = 300;
                    d7 = 150;
                    SetMaskValue(0xF00, 0xE00, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.Text == "-20+20mA")
                {
                    r7 = 40;
                    d7 = 20;
                    SetMaskValue(0xF00, 0xF00, 5);
                    AnalogInputsUnit7.Text = "mA";
                    SetMaskValue(0x40, 64, 14);

                }
                else if (CbRangeAI7.SelectedIndex == 5)
                {
                    AnalogInputsValue7.Text = "x";
                    LbAnalogInputsHexAI7.Text = "x";
                    AnalogInputsUnit7.Text = "x";
                    SetMaskValue(0x40, 0, 14);
                }
            }
        }
        /// <summary>
        /// AI8 uses the top nibble 0xF000 passed with 5 and flag 0x80 (128). The eight flags 0x01
        /// to 0x80 passed with 14 give each channel its own bit in one byte.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbRangeAI8.Text == "-10+10V")
                {
                    r8 = 20;
                    d8 = 10;
                    SetMaskValue(0xF000, 0xA000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.Text == "-5+5V")
                {
                    r8 = 10;
                    d8 = 5;
                    SetMaskValue(0xF000, 0xB000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.Text == "-1+1V")
                {
                    r8 = 2;
                    d8 = 1;
                    SetMaskValue(0xF000, 0xC000, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.Text == "-0.5+0.5V")
                {
                    r8 = 1000;
                    d8 = 500;
                    SetMaskValue(0xF000, 0xD000, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.Text == "-0.15+0.15V")
                {
                    r8 = 300;
                    d8 = 150;
                    SetMaskValue(0xF000, 0xE000, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.Text == "-20+20mA")
                {
                    r8 = 40;
                    d8 = 20;
                    SetMaskValue(0xF000, 0xF000, 5);
                    AnalogInputsUnit8.Text = "mA";
                    SetMaskValue(0x80, 128, 14);

                }
                else if (CbRangeAI8.SelectedIndex == 5)
                {
                    AnalogInputsValue8.Text = "x";
                    LbAnalogInputsHexAI8.Text = "x";
                    AnalogInputsUnit8.Text = "x";
                    SetMaskValue(0x80, 0, 14);
                }
            }
        }









        /// <summary>
        /// Frees the designer's components container only when disposing is true, then lets the
        /// Form base release its own resources; the null check covers a form that never created the
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
