/*
 * Maps each of eight analog-input range combo boxes onto device configuration bits through
 * SetMaskValue, and keeps that input's span fields and unit label in step with the choice. Inputs
 * 1–4 put a four-bit range code into successive nibbles under the third argument 4, and inputs 5–8
 * do the same under 5. One bit per input under target 14 marks the input on or off. Each handler
 * writes only while allowwrite is true; otherwise a selection change touches nothing beyond the
 * combo box. Two helpers reach the Modbus driver through the shared mStatus variable and
 * mStatusItem: one writes a fixed value after registering variables for 2, and the other reads a
 * chosen register into vysledek, retrying on bad quality.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio
{
    public partial class FormM500_fw_0005 : Form
    {
        /// <summary>
        /// Registers the driver variables for 2, then writes the fixed value 42304 as the PLC value
        /// of mStatus and pushes mStatusItem to the device. The two sleeps block the calling thread
        /// for about six seconds in total, so called from the UI thread the form stops responding
        /// for that long.
        /// </summary>
        private void spankalib()
        {
            // Waits two seconds before CreateAndRegisterVariables rebinds mStatus and mStatusItem.
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(2);

            // The read fills the shared attributes field, which SetInt64Value below receives
            // together with the new value.
            longvalue = mStatus.GetInt64(ValueSelection.RawValueFromCommunication, out attributes, ValueTransformation.None);

            longvalue = 42304;
            mStatus.SetInt64Value(ValueSelection.PlcValue, longvalue, attributes, ValueTransformation.None);
            // Only this call sends the value; SetInt64Value alone changes mStatus locally.
            mDriver.WriteItem(mStatusItem);
            // Holds the thread four seconds after the write before control returns to the caller.
            System.Threading.Thread.Sleep(4000);
        }

        /// <summary>
        /// Registers variables for the given register, reads it through the driver, converts it
        /// with PlcToRealValue and leaves the result as text in the field vysledek for the caller.
        /// A read whose Quality has the bit of value 2 set counts as a communication error and is
        /// repeated, at most twice, each retry logged to TbInfo. After a third bad read only a
        /// message is logged. vysledek then still holds the text of that last read, so only
        /// attributes.Quality tells a caller whether the value is good.
        /// </summary>
        private void hodnotachannelu(int register)
        {
            System.Threading.Thread.Sleep(2000);

            CreateAndRegisterVariables(register);

            // Refreshes mStatusItem from the device before its value is taken.
            mDriver.UpdateItem(mStatusItem);
            vysledek = Convert.ToString(mStatus.GetInt64(ValueSelection.RawValueFromCommunication, out attributes, ValueTransformation.PlcToRealValue));
            // Quality is tested as a bit set: 2, 3 or 6 all have the 2 bit and trigger a retry,
            // while 0, 1 or 4 do not.
            if (((int)attributes.Quality & 2) == 2)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)" + "\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = Convert.ToString(mStatus.GetInt64(ValueSelection.RawValueFromCommunication, out attributes, ValueTransformation.PlcToRealValue)); 
            }
            // Tests the quality returned by the first retry.
            if (((int)attributes.Quality & 2) == 2)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)" + "\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = Convert.ToString(mStatus.GetInt64(ValueSelection.RawValueFromCommunication, out attributes, ValueTransformation.PlcToRealValue));
            }
            // Third bad result: logs it but reads no more, so the method ends with the bad value
            // in vysledek.
            if (((int)attributes.Quality & 2) == 2)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)" + "\r\n");
            }

        }

        /// <summary>
        /// Applies the range picked for analog input 1. The text must match one of six strings
        /// exactly. If it matches none and position 6 is not selected, nothing is written and r1,
        /// d1 and the labels stay unchanged.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a selection change writes nothing to the device or the
            // span fields.
            if (allowwrite)
            {
                if (CbRangeAI1.Text == "-10+10V")
                {
                    // r1 is the full width of the range and d1 half of it, in the unit shown:
                    // -10..+10 V gives 20 and 10.
                    r1 = 20d;
                    d1 = 10d;
                    // Mask 15 covers bits 0–3 under target 4, and codes 10 through 15 go to the
                    // six ranges in list order, so this range writes 10.
                    SetMaskValue(15, 10, 4);
                    AnalogInputsUnit1.Text = "V";
                    // Every range branch sets this same bit, so picking any range switches input 1
                    // on.
                    SetMaskValue(1, 1, 14);//set 1 range 0

                }
                else if (CbRangeAI1.Text == "-5+5V")
                {
                    r1 = 10d;
                    d1 = 5d;
                    SetMaskValue(15, 11, 4);
                    AnalogInputsUnit1.Text = "V";
                    SetMaskValue(1, 1, 14);//set 1 range 0
                }
                else if (CbRangeAI1.Text == "-1+1V")
                {
                    r1 = 2d;
                    d1 = 1d;
                    SetMaskValue(15, 12, 4);
                    AnalogInputsUnit1.Text = "V"; 
                    SetMaskValue(1, 1, 14);//set 1 range 0
                }
                else if (CbRangeAI1.Text == "-0.5+0.5V")
                {
                    // The unit becomes mV, so r1 and d1 are in millivolts: a half-range of 0.5 V
                    // becomes 500, and the width becomes 1000.
                    r1 = 1000d;
                    d1 = 500d;
                    SetMaskValue(15, 13, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue(1, 1, 14);//set 1 range 0
                }
                else if (CbRangeAI1.Text == "-0.15+0.15V")
                {
                    // Same millivolt scaling: 0.15 V gives d1 = 150 and r1 = 300.
                    r1 = 300d;
                    d1 = 150d;
                    SetMaskValue(15, 14, 4);
                    AnalogInputsUnit1.Text = "mV";
                    SetMaskValue(1, 1, 14);//set 1 range 0
                }
                else if (CbRangeAI1.Text == "-20+20mA")
                {
                    // The current range uses the highest code, 15, which fills every bit of mask
                    // 15.
                    r1 = 40d;
                    d1 = 20d;
                    SetMaskValue(15, 15, 4);
                    AnalogInputsUnit1.Text = "mA";
                    SetMaskValue(1, 1, 14);//set 1 range 0
                }
                else if (CbRangeAI1.SelectedIndex == 6)
                {
                    AnalogInputsValue1.Text = "x";
                    LbAnalogInputsHexAI1.Text = "x";
                    AnalogInputsUnit1.Text = "x";
                    SetMaskValue(1, 0, 14);//set 0 range 0
                }
            }
        }

        /// <summary>
        /// Same scheme as input 1, one nibble higher. Mask 240 covers bits 4–7 under target 4, and
        /// each code is shifted left by four: -10+10V writes 10 × 16 = 160, and -20+20mA writes 15
        /// × 16 = 240. The on/off bit for this input has value 2.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI2.Text == "-10+10V")
                {
                    r2 = 20d;
                    d2 = 10d;
                    SetMaskValue(240, 160, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.Text == "-5+5V")
                {
                    r2 = 10d;
                    d2 = 5d;
                    SetMaskValue(240, 176, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.Text == "-1+1V")
                {
                    r2 = 2d;
                    d2 = 1d;
                    SetMaskValue(240, 192, 4);
                    AnalogInputsUnit2.Text = "V";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.Text == "-0.5+0.5V")
                {
                    r2 = 1000d;
                    d2 = 500d;
                    SetMaskValue(240, 208, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.Text == "-0.15+0.15V")
                {
                    r2 = 300d;
                    d2 = 150d;
                    SetMaskValue(240, 224, 4);
                    AnalogInputsUnit2.Text = "mV";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.Text == "-20+20mA")
                {
                    r2 = 40d;
                    d2 = 20d;
                    SetMaskValue(240, 240, 4);
                    AnalogInputsUnit2.Text = "mA";
                    SetMaskValue(2, 2, 14);//set 2 range 1
                }
                else if (CbRangeAI2.SelectedIndex == 6)
                {
                    AnalogInputsValue2.Text = "x";
                    LbAnalogInputsHexAI2.Text = "x";
                    AnalogInputsUnit2.Text = "x";
                    SetMaskValue(2, 0, 14);//set 0 range 1
                }
            }
        }

        /// <summary>
        /// Input 3 uses mask 3840, bits 8–11 under target 4, with codes shifted by eight. The
        /// values run from 10 × 256 = 2560 to 15 × 256 = 3840, and the on/off bit has value 4.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI3.Text == "-10+10V")
                {
                    r3 = 20d;
                    d3 = 10d;
                    SetMaskValue(3840, 2560, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.Text == "-5+5V")
                {
                    r3 = 10d;
                    d3 = 5d;
                    SetMaskValue(3840, 2816, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.Text == "-1+1V")
                {
                    r3 = 2d;
                    d3 = 1d;
                    SetMaskValue(3840, 3072, 4);
                    AnalogInputsUnit3.Text = "V";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.Text == "-0.5+0.5V")
                {
                    r3 = 1000d;
                    d3 = 500d;
                    SetMaskValue(3840, 3328, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.Text == "-0.15+0.15V")
                {
                    r3 = 300d;
                    d3 = 150d;
                    SetMaskValue(3840, 3584, 4);
                    AnalogInputsUnit3.Text = "mV";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.Text == "-20+20mA")
                {
                    r3 = 40d;
                    d3 = 20d;
                    SetMaskValue(3840, 3840, 4);
                    AnalogInputsUnit3.Text = "mA";
                    SetMaskValue(4, 4, 14);//set 4 range 2
                }
                else if (CbRangeAI3.SelectedIndex == 6)
                {
                    AnalogInputsValue3.Text = "x";
                    LbAnalogInputsHexAI3.Text = "x";
                    AnalogInputsUnit3.Text = "x";
                    SetMaskValue(4, 0, 14);//set 0 range 2
                }
            }
        }

        /// <summary>
        /// Input 4 uses the top nibble under target 4, mask 61440 for bits 12–15. The values run
        /// from 10 × 4096 = 40960 to 15 × 4096 = 61440, and the on/off bit has value 8.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI4.Text == "-10+10V")
                {
                    r4 = 20d;
                    d4 = 10d;
                    SetMaskValue(61440, 40960, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.Text == "-5+5V")
                {
                    r4 = 10d;
                    d4 = 5d;
                    SetMaskValue(61440, 45056, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.Text == "-1+1V")
                {
                    r4 = 2d;
                    d4 = 1d;
                    SetMaskValue(61440, 49152, 4);
                    AnalogInputsUnit4.Text = "V";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.Text == "-0.5+0.5V")
                {
                    r4 = 1000d;
                    d4 = 500d;
                    SetMaskValue(61440, 53248, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.Text == "-0.15+0.15V")
                {
                    r4 = 300d;
                    d4 = 150d;
                    SetMaskValue(61440, 57344, 4);
                    AnalogInputsUnit4.Text = "mV";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.Text == "-20+20mA")
                {
                    r4 = 40d;
                    d4 = 20d;
                    SetMaskValue(61440, 61440, 4);
                    AnalogInputsUnit4.Text = "mA";
                    SetMaskValue(8, 8, 14);//set 8 range 3
                }
                else if (CbRangeAI4.SelectedIndex == 6)
                {
                    AnalogInputsValue4.Text = "x";
                    LbAnalogInputsHexAI4.Text = "x";
                    AnalogInputsUnit4.Text = "x";
                    SetMaskValue(8, 0, 14);//set 0 range 3
                }
            }
        }

        /// <summary>
        /// Inputs 5–8 repeat the layout of inputs 1–4 under target 5. This input again uses mask 15
        /// and codes 10–15, while its on/off bit under target 14 has value 16.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI5.Text == "-10+10V")
                {
                    r5 = 20d;
                    d5 = 10d;
                    SetMaskValue(15, 10, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.Text == "-5+5V")
                {
                    r5 = 10d;
                    d5 = 5d;
                    SetMaskValue(15, 11, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.Text == "-1+1V")
                {
                    r5 = 2d;
                    d5 = 1d;
                    SetMaskValue(15, 12, 5);
                    AnalogInputsUnit5.Text = "V";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.Text == "-0.5+0.5V")
                {
                    r5 = 1000d;
                    d5 = 500d;
                    SetMaskValue(15, 13, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.Text == "-0.15+0.15V")
                {
                    r5 = 300d;
                    d5 = 150d;
                    SetMaskValue(15, 14, 5);
                    AnalogInputsUnit5.Text = "mV";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.Text == "-20+20mA")
                {
                    r5 = 40d;
                    d5 = 20d;
                    SetMaskValue(15, 15, 5);
                    AnalogInputsUnit5.Text = "mA";
                    SetMaskValue(16, 16, 14);//set 16 range 4
                }
                else if (CbRangeAI5.SelectedIndex == 5)
                {
                    AnalogInputsValue5.Text = "x";
                    LbAnalogInputsHexAI5.Text = "x";
                    AnalogInputsUnit5.Text = "x";
                    SetMaskValue(16, 0, 14);//set 0 range 4
                }
            }
        }

        /// <summary>
        /// Input 6 uses mask 240 under target 5, with codes 160–240 as for input 2, and on/off bit
        /// value 32.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI6.Text == "-10+10V")
                {
                    r6 = 20d;
                    d6 = 10d;
                    SetMaskValue(240, 160, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.Text == "-5+5V")
                {
                    r6 = 10d;
                    d6 = 5d;
                    SetMaskValue(240, 176, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.Text == "-1+1V")
                {
                    r6 = 2d;
                    d6 = 1d;
                    SetMaskValue(240, 192, 5);
                    AnalogInputsUnit6.Text = "V";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.Text == "-0.5+0.5V")
                {
                    r6 = 1000d;
                    d6 = 500d;
                    SetMaskValue(240, 208, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.Text == "-0.15+0.15V")
                {
                    r6 = 300d;
                    d6 = 150d;
                    SetMaskValue(240, 224, 5);
                    AnalogInputsUnit6.Text = "mV";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.Text == "-20+20mA")
                {
                    r6 = 40d;
                    d6 = 20d;
                    SetMaskValue(240, 240, 5);
                    AnalogInputsUnit6.Text = "mA";
                    SetMaskValue(32, 32, 14);//set 32 range 5
                }
                else if (CbRangeAI6.SelectedIndex == 5)
                {
                    AnalogInputsValue6.Text = "x";
                    LbAnalogInputsHexAI6.Text = "x";
                    AnalogInputsUnit6.Text = "x";
                    SetMaskValue(32, 0, 14);//set 0 range 5
                }
            }
        }

        /// <summary>
        /// Input 7 uses mask 3840 under target 5, with codes 2560–3840 as for input 3, and on/off
        /// bit value 64.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI7.Text == "-10+10V")
                {
                    r7 = 20d;
                    d7 = 10d;
                    SetMaskValue(3840, 2560, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.Text == "-5+5V")
                {
                    r7 = 10d;
                    d7 = 5d;
                    SetMaskValue(3840, 2816, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.Text == "-1+1V")
                {
                    r7 = 2d;
                    d7 = 1d;
                    SetMaskValue(3840, 3072, 5);
                    AnalogInputsUnit7.Text = "V";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.Text == "-0.5+0.5V")
                {
                    r7 = 1000d;
                    d7 = 500d;
                    SetMaskValue(3840, 3328, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.Text == "-0.15+0.15V")
                {
                    r7 = 300d;
                    d7 = 150d;
                    SetMaskValue(3840, 3584, 5);
                    AnalogInputsUnit7.Text = "mV";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.Text == "-20+20mA")
                {
                    r7 = 40d;
                    d7 = 20d;
                    SetMaskValue(3840, 3840, 5);
                    AnalogInputsUnit7.Text = "mA";
                    SetMaskValue(64, 64, 14);//set 64 range 6
                }
                else if (CbRangeAI7.SelectedIndex == 5)
                {
                    AnalogInputsValue7.Text = "x";
                    LbAnalogInputsHexAI7.Text = "x";
                    AnalogInputsUnit7.Text = "x";
                    SetMaskValue(64, 0, 14);//set 0 range 6
                }
            }
        }

        /// <summary>
        /// Input 8 uses mask 61440 under target 5, with codes 40960–61440 as for input 4, and
        /// on/off bit value 128. The eight on/off bits, 1 through 128, together fill the low byte
        /// under target 14.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbRangeAI8.Text == "-10+10V")
                {
                    r8 = 20d;
                    d8 = 10d;
                    SetMaskValue(61440, 40960, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.Text == "-5+5V")
                {
                    r8 = 10d;
                    d8 = 5d;
                    SetMaskValue(61440, 45056, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.Text == "-1+1V")
                {
                    r8 = 2d;
                    d8 = 1d;
                    SetMaskValue(61440, 49152, 5);
                    AnalogInputsUnit8.Text = "V";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.Text == "-0.5+0.5V")
                {
                    r8 = 1000d;
                    d8 = 500d;
                    SetMaskValue(61440, 53248, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.Text == "-0.15+0.15V")
                {
                    r8 = 300d;
                    d8 = 150d;
                    SetMaskValue(61440, 57344, 5);
                    AnalogInputsUnit8.Text = "mV";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.Text == "-20+20mA")
                {
                    r8 = 40d;
                    d8 = 20d;
                    SetMaskValue(61440, 61440, 5);
                    AnalogInputsUnit8.Text = "mA";
                    SetMaskValue(128, 128, 14);//set 128 range 7
                }
                else if (CbRangeAI8.SelectedIndex == 5)
                {
                    AnalogInputsValue8.Text = "x";
                    LbAnalogInputsHexAI8.Text = "x";
                    AnalogInputsUnit8.Text = "x";
                    SetMaskValue(128, 0, 14);//set 0 range 7
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, when components
        /// is not null, and then lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
