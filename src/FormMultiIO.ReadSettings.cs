/*
 * Reads configuration words from an I/O module through a driver and shows them on the form, and
 * writes some settings back. Each access uses the same sequence: pass an index to
 * CreateAndRegisterVariables, call UpdateItem on mStatusItem, then read the first value of mStatus
 * as a decoded Int64. Most words pack one setting per bit or per 4-bit nibble, and the read
 * methods turn those bits into combo box and text box texts. State is shared through form fields
 * such as longvalue, teplota, r1..r8 and d1..d8, br and allowwrite. Several sequences hold the
 * form's monitor so that the register, update and read steps on the shared mStatus item are not
 * interleaved with other code that locks the form.
 */
using System;
using System.IO.Ports;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormMultiIO : Form
    {
        /// <summary>
        /// Converts a resistance given as text into a temperature stored in teplotacidla. It uses
        /// linear interpolation between table points spaced 10 degrees apart, from -20 at 921.6 up
        /// to 100 at 1385.1. Inputs outside that table are clamped to -20 or 100. Each exact table
        /// point has its own equality branch, so every finite value falls into exactly one branch.
        /// </summary>
        private void vypocitejPt1000(String text)
        {
            doublevalue = Convert.ToDouble(text);
            if (doublevalue < 921.6)
            {
                teplotacidla = -20;
            }
            else if (doublevalue == 921.6)
            {
                teplotacidla = -20;
            }
            else if (921.6 < doublevalue && doublevalue < 960.9)
            {
                // Below 0 degrees the distance to the upper point is added to the magnitude and
                // the result is negated. Example: 940 gives a span of 39.3, a delka of 20.9 and a
                // step of 0.2545 per ohm, so the result is -(10 + 5.32) = -15.32.
                double rozsah = (960.9 - 921.6);
                double delka = 960.9 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = -1 * (10 + skokNaStupen * delka);
            }
            else if (doublevalue == 960.9)
            {
                teplotacidla = -10;
            }
            else if (960.9 < doublevalue && doublevalue < 1000.0)
            {
                // In this segment 960.9 maps to -10 and 1000.0 maps to 0, because the negated term
                // shrinks to zero at the upper point.
                double rozsah = 1000.0 - 960.9;
                double delka = 1000.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = -1 * (0 + skokNaStupen * delka);
            }
            else if (doublevalue == 1000.0)
            {
                teplotacidla = 0;
            }
            else if (1000.0 < doublevalue && doublevalue < 1039.0)
            {
                // Above 0 degrees the segment's upper temperature is reduced in proportion to the
                // distance from the upper point. Example: 1019.5 gives a span of 39, a delka of
                // 19.5 and a step of 10/39, so the result is 10 - 5 = 5 degrees.
                double rozsah = 1039.0 - 1000.0;
                double delka = 1039.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 10 - skokNaStupen * delka;
            }
            else if (doublevalue == 1039.0)
            {
                teplotacidla = 10;
            }
            else if (1039 < doublevalue && doublevalue < 1077.9)
            {
                double rozsah = 1077.9 - 1039;
                double delka = 1077.9 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 20 - skokNaStupen * delka;
            }
            else if (doublevalue == 1077.9)
            {
                teplotacidla = 20;
            }
            else if (1077.9 < doublevalue && doublevalue < 1116.7)
            {
                double rozsah = 1116.7 - 1077.9;
                double delka = 1116.7 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 30 - skokNaStupen * delka;
            }
            else if (doublevalue == 1116.7)
            {
                teplotacidla = 30;
            }
            else if (1116.7 < doublevalue && doublevalue < 1155.4)
            {
                double rozsah = 1155.4 - 1116.7;
                double delka = 1155.4 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 40 - skokNaStupen * delka;
            }
            else if (doublevalue == 1155.4)
            {
                teplotacidla = 40;
            }
            else if (1155.4 < doublevalue && doublevalue < 1194.0)
            {
                double rozsah = 1194.0 - 1155.4;
                double delka = 1194.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 50 - skokNaStupen * delka;
            }
            else if (doublevalue == 1194.0)
            {
                teplotacidla = 50;
            }
            else if (1194.0 < doublevalue && doublevalue < 1232.4)
            {
                double rozsah = 1232.4 - 1194.0;
                double delka = 1232.4 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 60 - skokNaStupen * delka;
            }
            else if (doublevalue == 1232.4)
            {
                teplotacidla = 60;
            }
            else if (1232.4 < doublevalue && doublevalue < 1270.8)
            {
                double rozsah = 1270.8 - 1232.4;
                double delka = 1270.8 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 70 - skokNaStupen * delka;
            }
            else if (doublevalue == 1270.8)
            {
                teplotacidla = 70;
            }
            else if (1270.8 < doublevalue && doublevalue < 1309.0)
            {
                double rozsah = 1309.0 - 1270.8;
                double delka = 1309.0 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 80 - skokNaStupen * delka;
            }
            else if (doublevalue == 1309.0)
            {
                teplotacidla = 80;
            }
            else if (1309.0 < doublevalue && doublevalue < 1347.1)
            {
                double rozsah = 1347.1 - 1309.0;
                double delka = 1347.1 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 90 - skokNaStupen * delka;
            }
            else if (doublevalue == 1347.1)
            {
                teplotacidla = 90;
            }
            else if (1347.1 < doublevalue && doublevalue < 1385.1)
            {
                double rozsah = 1385.1 - 1347.1;
                double delka = 1385.1 - doublevalue;
                double skokNaStupen = 10 / rozsah;
                teplotacidla = 100 - skokNaStupen * delka;
            }
            else if (doublevalue == 1385.1)
            {
                teplotacidla = 100;
            }
            else if (1385.1 < doublevalue)
            {
                // Values above the last table point are clamped to 100 rather than extrapolated.
                teplotacidla = 100;
            }
        }
        /// <summary>
        /// Index 9 holds one latch-enable bit per digital input in bits 8..15, with DI1 at 0x0100
        /// and DI8 at 0x8000. A clear bit shows "Disabled". A set bit leaves the text unchanged, so
        /// the Log(0)/Log(1) value written earlier by readrelaystartofflineaction stays visible.
        /// </summary>
        private void readlatchdisabled()
        {
            CreateAndRegisterVariables(9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            if ((longvalue & 0x0100) == 0)
            {
                TbLatchDI1.Text = "Disabled";
            }
            if ((longvalue & 0x0200) == 0)
            {
                TbLatchDI2.Text = "Disabled";
            }
            if ((longvalue & 0x0400) == 0)
            {
                TbLatchDI3.Text = "Disabled";
            }
            if ((longvalue & 0x0800) == 0)
            {
                TbLatchDI4.Text = "Disabled";
            }
            if ((longvalue & 0x1000) == 0)
            {
                TbLatchDI5.Text = "Disabled";
            }
            if ((longvalue & 0x2000) == 0)
            {
                TbLatchDI6.Text = "Disabled";
            }
            if ((longvalue & 0x4000) == 0)
            {
                TbLatchDI7.Text = "Disabled";
            }
            if ((longvalue & 0x8000) == 0)
            {
                TbLatchDI8.Text = "Disabled";
            }
        }
        /// <summary>
        /// Fills the offline and start relay combos, the wait time and the latch input levels from
        /// indexes 7, 6 and 8. Later steps overwrite texts set by earlier ones, so the order of the
        /// three reads decides what is finally shown.
        /// </summary>
        private void readrelaystartofflineaction()
        {
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(7);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // At index 7, bits 0..7 give the offline relay state for outputs 1..8. The "Relay On"
            // block and the "Relay Off" block below test the same bit with opposite conditions, so
            // each combo ends with exactly one of the two texts.
            if ((longvalue & 0x0001) > 0)
            {
                comboxoffline1.Text = "Relay On";
            }
            if ((longvalue & 0x0002) > 0)
            {
                comboxoffline2.Text = "Relay On";
            }
            if ((longvalue & 0x0004) > 0)
            {
                comboxoffline3.Text = "Relay On";
            }
            if ((longvalue & 0x0008) > 0)
            {
                comboxoffline4.Text = "Relay On";
            }
            if ((longvalue & 0x0010) > 0)
            {
                comboxoffline5.Text = "Relay On";
            }
            if ((longvalue & 0x0020) > 0)
            {
                comboxoffline6.Text = "Relay On";
            }
            if ((longvalue & 0x0040) > 0)
            {
                comboxoffline7.Text = "Relay On";
            }
            if ((longvalue & 0x0080) > 0)
            {
                comboxoffline8.Text = "Relay On";
            }

            if ((longvalue & 0x0001) == 0)
            {
                comboxoffline1.Text = "Relay Off";
            }
            if ((longvalue & 0x0002) == 0)
            {
                comboxoffline2.Text = "Relay Off";
            }
            if ((longvalue & 0x0004) == 0)
            {
                comboxoffline3.Text = "Relay Off";
            }
            if ((longvalue & 0x0008) == 0)
            {
                comboxoffline4.Text = "Relay Off";
            }
            if ((longvalue & 0x0010) == 0)
            {
                comboxoffline5.Text = "Relay Off";
            }
            if ((longvalue & 0x0020) == 0)
            {
                comboxoffline6.Text = "Relay Off";
            }
            if ((longvalue & 0x0040) == 0)
            {
                comboxoffline7.Text = "Relay Off";
            }
            if ((longvalue & 0x0080) == 0)
            {
                comboxoffline8.Text = "Relay Off";
            }
            // Everything above bit 7 of index 7 is shown as the wait time. Example: 0x0503 shows
            // relays 1 and 2 as On, the rest as Off, and a wait time of 5.
            CbWaitTime.Text = Convert.ToString(longvalue >> 8);
            Monitor.Enter(this);
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // At index 6, bits 8..15 enable the offline action per output. A clear bit replaces
            // the relay text just set from index 7 with "None". Example: 0x0100 keeps the relay
            // text only for output 1.
            if ((longvalue & 0x0100) == 0)
            {
                comboxoffline1.Text = "None";
            }
            if ((longvalue & 0x0200) == 0)
            {
                comboxoffline2.Text = "None";
            }
            if ((longvalue & 0x0400) == 0)
            {
                comboxoffline3.Text = "None";
            }
            if ((longvalue & 0x0800) == 0)
            {
                comboxoffline4.Text = "None";
            }
            if ((longvalue & 0x1000) == 0)
            {
                comboxoffline5.Text = "None";
            }
            if ((longvalue & 0x2000) == 0)
            {
                comboxoffline6.Text = "None";
            }
            if ((longvalue & 0x4000) == 0)
            {
                comboxoffline7.Text = "None";
            }
            if ((longvalue & 0x8000) == 0)
            {
                comboxoffline8.Text = "None";
            }
            // The low byte of the same index 6 word gives the latch level of each DI. The Log(0)
            // and Log(1) blocks cover both states, so every latch text is set here.
            if ((longvalue & 0x0001) == 0)
            {
                TbLatchDI1.Text = "Log(0)";
            }
            if ((longvalue & 0x0002) == 0)
            {
                TbLatchDI2.Text = "Log(0)";
            }
            if ((longvalue & 0x0004) == 0)
            {
                TbLatchDI3.Text = "Log(0)";
            }
            if ((longvalue & 0x0008) == 0)
            {
                TbLatchDI4.Text = "Log(0)";
            }
            if ((longvalue & 0x0010) == 0)
            {
                TbLatchDI5.Text = "Log(0)";
            }
            if ((longvalue & 0x0020) == 0)
            {
                TbLatchDI6.Text = "Log(0)";
            }
            if ((longvalue & 0x0040) == 0)
            {
                TbLatchDI7.Text = "Log(0)";
            }
            if ((longvalue & 0x0080) == 0)
            {
                TbLatchDI8.Text = "Log(0)";
            }
            if ((longvalue & 0x0001) > 0)
            {
                TbLatchDI1.Text = "Log(1)";
            }
            if ((longvalue & 0x0002) > 0)
            {
                TbLatchDI2.Text = "Log(1)";
            }
            if ((longvalue & 0x0004) > 0)
            {
                TbLatchDI3.Text = "Log(1)";
            }
            if ((longvalue & 0x0008) > 0)
            {
                TbLatchDI4.Text = "Log(1)";
            }
            if ((longvalue & 0x0010) > 0)
            {
                TbLatchDI5.Text = "Log(1)";
            }
            if ((longvalue & 0x0020) > 0)
            {
                TbLatchDI6.Text = "Log(1)";
            }
            if ((longvalue & 0x0040) > 0)
            {
                TbLatchDI7.Text = "Log(1)";
            }
            if ((longvalue & 0x0080) > 0)
            {
                TbLatchDI8.Text = "Log(1)";
            }
            Monitor.Exit(this);

            Monitor.Enter(this);
            CreateAndRegisterVariables(8);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            // At index 8, bits 8..15 give the start relay state for outputs 1..8. This is the
            // reverse byte order from index 7, where the state bits are in the low byte.
            if ((longvalue & 0x0100) > 0)
            {
                comboxstart1.Text = "Relay On";
            }
            if ((longvalue & 0x0200) > 0)
            {
                comboxstart2.Text = "Relay On";
            }
            if ((longvalue & 0x0400) > 0)
            {
                comboxstart3.Text = "Relay On";
            }
            if ((longvalue & 0x0800) > 0)
            {
                comboxstart4.Text = "Relay On";
            }
            if ((longvalue & 0x1000) > 0)
            {
                comboxstart5.Text = "Relay On";
            }
            if ((longvalue & 0x2000) > 0)
            {
                comboxstart6.Text = "Relay On";
            }
            if ((longvalue & 0x4000) > 0)
            {
                comboxstart7.Text = "Relay On";
            }
            if ((longvalue & 0x8000) > 0)
            {
                comboxstart8.Text = "Relay On";
            }

            if ((longvalue & 0x0100) == 0)
            {
                comboxstart1.Text = "Relay Off";
            }
            if ((longvalue & 0x0200) == 0)
            {
                comboxstart2.Text = "Relay Off";
            }
            if ((longvalue & 0x0400) == 0)
            {
                comboxstart3.Text = "Relay Off";
            }
            if ((longvalue & 0x0800) == 0)
            {
                comboxstart4.Text = "Relay Off";
            }
            if ((longvalue & 0x1000) == 0)
            {
                comboxstart5.Text = "Relay Off";
            }
            if ((longvalue & 0x2000) == 0)
            {
                comboxstart6.Text = "Relay Off";
            }
            if ((longvalue & 0x4000) == 0)
            {
                comboxstart7.Text = "Relay Off";
            }
            if ((longvalue & 0x8000) == 0)
            {
                comboxstart8.Text = "Relay Off";
            }

            // At index 8, bits 0..7 enable the start action. A clear bit overrides the On/Off text
            // set just above with "None".
            if ((longvalue & 0x0001) == 0)
            {
                comboxstart1.Text = "None";
            }
            if ((longvalue & 0x0002) == 0)
            {
                comboxstart2.Text = "None";
            }
            if ((longvalue & 0x0004) == 0)
            {
                comboxstart3.Text = "None";
            }
            if ((longvalue & 0x0008) == 0)
            {
                comboxstart4.Text = "None";
            }
            if ((longvalue & 0x0010) == 0)
            {
                comboxstart5.Text = "None";
            }
            if ((longvalue & 0x0020) == 0)
            {
                comboxstart6.Text = "None";
            }
            if ((longvalue & 0x0040) == 0)
            {
                comboxstart7.Text = "None";
            }
            if ((longvalue & 0x0080) == 0)
            {
                comboxstart8.Text = "None";
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Reads the word at index 2 into teplota. isGood is true only when every bit of
        /// ValueQuality.Good is set in the returned quality.
        /// </summary>
        private void showinit()
        {
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            teplota = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            bool isGood = ((tmpAttrs.Quality & ValueQuality.Good) == ValueQuality.Good);
        }

        /// <summary>
        /// Passes mask 0x10 and value 0x10 for index 2 to SetMaskValue. Index 2 is the same word
        /// that showinit and readiniceprom read.
        /// </summary>
        private void iniceprom()
        {
            SetMaskValue(0x10, 0x10, 2);
        }
        /// <summary>
        /// Decodes the range of each analog input from 4-bit codes, AI1..AI4 at index 4 and
        /// AI5..AI8 at index 5, with the lowest nibble belonging to the lowest input. Codes 0..4
        /// stand for 0-20mA, 20-200Ohm, 0-10V, 20-1600Ohm and 20-5000Ohm. Each r field gets the
        /// span of the range and each d field gets its lower bound; for example 20-200Ohm gives
        /// r=180 and d=20. Codes 5..15 match no branch and leave the fields and texts unchanged.
        /// </summary>
        private void readrozsahy()
        {
            Monitor.Enter(this);
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            long rozsahy = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            if ((rozsahy & 0x000F) == 0)
            {
                r1 = 20;
                d1 = 0;
                CbAI1Range.Text = "0-20mA";
                label38.Text = "mA";
            }
            if ((rozsahy & 0x000F) == 1)
            {
                r1 = 180;
                d1 = 20;
                CbAI1Range.Text = "20-200Ohm";
                label38.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 2)
            {
                r1 = 10;
                d1 = 0;
                CbAI1Range.Text = "0-10V";
                label38.Text = "V";
            }
            if ((rozsahy & 0x000F) == 3)
            {
                r1 = 1580;
                d1 = 20;
                CbAI1Range.Text = "20-1600Ohm";
                label38.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 4)
            {
                r1 = 4980;
                d1 = 20;
                CbAI1Range.Text = "20-5000Ohm";
                label38.Text = "Ohm";
            }
            // Each nibble is compared after masking but without shifting, so the code values
            // appear multiplied by 16, 256 or 0x1000. Example: 0x4320 decodes to AI1 0-20mA, AI2
            // 0-10V, AI3 20-1600Ohm and AI4 20-5000Ohm.
            if ((rozsahy & 0x00F0) == 0)
            {
                r2 = 20;
                d2 = 0;
                CbAI2Range.Text = "0-20mA";
                label39.Text = "mA";
            }
            if ((rozsahy & 0x00F0) == 16)
            {
                r2 = 180;
                d2 = 20;
                CbAI2Range.Text = "20-200Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 32)
            {
                r2 = 10;
                d2 = 0;
                CbAI2Range.Text = "0-10V";
                label39.Text = "V";
            }
            if ((rozsahy & 0x00F0) == 48)
            {
                r2 = 1580;
                d2 = 20;
                CbAI2Range.Text = "20-1600Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 64)
            {
                r2 = 4980;
                d2 = 20;
                CbAI2Range.Text = "20-5000Ohm";
                label39.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 0)
            {
                r3 = 20;
                d3 = 0;
                CbAI3Range.Text = "0-20mA";
                label40.Text = "mA";
            }
            if ((rozsahy & 0x0F00) == 256)
            {
                r3 = 180;
                d3 = 20;
                CbAI3Range.Text = "20-200Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 512)
            {
                r3 = 10;
                d3 = 0;
                CbAI3Range.Text = "0-10V";
                label40.Text = "V";
            }
            if ((rozsahy & 0x0F00) == 768)
            {
                r3 = 1580;
                d3 = 20;
                CbAI3Range.Text = "20-1600Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 1024)
            {
                r3 = 4980;
                d3 = 20;
                CbAI3Range.Text = "20-5000Ohm";
                label40.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0)
            {
                r4 = 20;
                d4 = 0;
                CbAI4Range.Text = "0-20mA";
                label41.Text = "mA";
            }
            if ((rozsahy & 0xF000) == 0x1000)
            {
                r4 = 180;
                d4 = 20;
                CbAI4Range.Text = "20-200Ohm";
                label41.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x2000)
            {
                r4 = 10;
                d4 = 0;
                CbAI4Range.Text = "0-10V";
                label41.Text = "V";
            }
            if ((rozsahy & 0xF000) == 0x3000)
            {
                r4 = 1580;
                d4 = 20;
                CbAI4Range.Text = "20-1600Ohm";
                label41.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x4000)
            {
                r4 = 4980;
                d4 = 20;
                CbAI4Range.Text = "20-5000Ohm";
                label41.Text = "Ohm";
            }

            // Index 5 uses the same nibble layout for AI5..AI8. The second read is done while the
            // monitor taken at the start of the method is still held.
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            rozsahy = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            if ((rozsahy & 0x000F) == 0)
            {
                r5 = 20;
                d5 = 0;
                CbAI5Range.Text = "0-20mA";
                label42.Text = "mA";
            }
            if ((rozsahy & 0x000F) == 1)
            {
                r5 = 180;
                d5 = 20;
                CbAI5Range.Text = "20-200Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 2)
            {
                r5 = 10;
                d5 = 0;
                CbAI5Range.Text = "0-10V";
                label42.Text = "V";
            }
            if ((rozsahy & 0x000F) == 3)
            {
                r5 = 1580;
                d5 = 20;
                CbAI5Range.Text = "20-1600Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x000F) == 4)
            {
                r5 = 4980;
                d5 = 20;
                CbAI5Range.Text = "20-5000Ohm";
                label42.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 0)
            {
                r6 = 20;
                d6 = 0;
                CbAI6Range.Text = "0-20mA";
                label43.Text = "mA";
            }
            if ((rozsahy & 0x00F0) == 16)
            {
                r6 = 180;
                d6 = 20;
                CbAI6Range.Text = "20-200Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 32)
            {
                r6 = 10;
                d6 = 0;
                CbAI6Range.Text = "0-10V";
                label43.Text = "V";
            }
            if ((rozsahy & 0x00F0) == 48)
            {
                r6 = 1580;
                d6 = 20;
                CbAI6Range.Text = "20-1600Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x00F0) == 64)
            {
                r6 = 4980;
                d6 = 20;
                CbAI6Range.Text = "20-5000Ohm";
                label43.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 0)
            {
                r7 = 20;
                d7 = 0;
                CbAI7Range.Text = "0-20mA";
                label44.Text = "mA";
            }
            if ((rozsahy & 0x0F00) == 256)
            {
                r7 = 180;
                d7 = 20;
                CbAI7Range.Text = "20-200Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 512)
            {
                r7 = 10;
                d7 = 0;
                CbAI7Range.Text = "0-10V";
                label44.Text = "V";
            }
            if ((rozsahy & 0x0F00) == 768)
            {
                r7 = 1580;
                d7 = 20;
                CbAI7Range.Text = "20-1600Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0x0F00) == 1024)
            {
                r7 = 4980;
                d7 = 20;
                CbAI7Range.Text = "20-5000Ohm";
                label44.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0)
            {
                r8 = 20;
                d8 = 0;
                CbAI8Range.Text = "0-20mA";
                label45.Text = "mA";
            }
            if ((rozsahy & 0xF000) == 0x1000)
            {
                r8 = 180;
                d8 = 20;
                CbAI8Range.Text = "20-200Ohm";
                label45.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x2000)
            {
                r8 = 10;
                d8 = 0;
                CbAI8Range.Text = "0-10V";
                label45.Text = "V";
            }
            if ((rozsahy & 0xF000) == 0x3000)
            {
                r8 = 1580;
                d8 = 20;
                CbAI8Range.Text = "20-1600Ohm";
                label45.Text = "Ohm";
            }
            if ((rozsahy & 0xF000) == 0x4000)
            {
                r8 = 4980;
                d8 = 20;
                CbAI8Range.Text = "20-5000Ohm";
                label45.Text = "Ohm";
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Opens the channel and driver before any read, because every following step goes through
        /// mDriver. It then shows the module address, the firmware word, and the baud rate code.
        /// </summary>
        private void readnastaveni()
        {
            CreateAndOpenChannelAndDriver();
            // br starts at 13, the code that maps to 9600. It is replaced further down by the code
            // read from the module.
            br = 13;
            TbAddress.Text = Convert.ToString(adresamoduluIO);
            comboBox24.Text = Convert.ToString(adresamoduluIO);
            this.Text = "MCIO(" + Convert.ToString(adresamoduluIO) + ")";
            CreateAndRegisterVariables(1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes tmpAttrs;
            long hodnota = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // The firmware word is shown twice, in decimal in label21 and in hexadecimal in
            // TbFirmware.
            label21.Text = "Firmware: " + Convert.ToString(hodnota);
            TbFirmware.Text = "(" + string.Format("{0:X}", hodnota) + ")";
            LbModul.Text = "MCIO";
            TbIdentification.Text = "(100)";
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // 65280 is 0xFF00, so the baud rate code is the high byte of the word at index 3.
            // Example: 0x0D05 gives code 13, which is shown as 9600.
            hodnota = (longvalue & 65280) >> 8;
            br = (short)hodnota;
            // Codes 10..17 map to 1200 through 115200. Any other code leaves CbBaudrate unchanged,
            // but br still takes the raw code.
            if (hodnota == 10)
            {
                CbBaudrate.Text = "1200";
            }
            if (hodnota == 11)
            {
                CbBaudrate.Text = "2400";
            }
            if (hodnota == 12)
            {
                CbBaudrate.Text = "4800";
            }
            if (hodnota == 13)
            {
                CbBaudrate.Text = "9600";
            }
            if (hodnota == 14)
            {
                CbBaudrate.Text = "19200";
            }
            if (hodnota == 15)
            {
                CbBaudrate.Text = "38400";
            }
            if (hodnota == 16)
            {
                CbBaudrate.Text = "57600";
            }
            if (hodnota == 17)
            {
                CbBaudrate.Text = "115200";
            }
        }
        /// <summary>
        /// Reads all configuration groups while allowwrite is false, so code that tests that flag
        /// can tell the UI changes come from reading the module. If a step throws, the flag stays
        /// false. readlatchdisabled must run after readrelaystartofflineaction so that its
        /// "Disabled" text overrides the latch level text.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readAO();
            readrozsahy();
            readextra();
            readrelaystartofflineaction();
            readlatchdisabled();
            allowwrite = true;
        }
        /// <summary>
        /// Reads two analog values and two option bits. Each of the three reads is done under its
        /// own lock on the monitor.
        /// </summary>
        private void readextra()
        {
            Monitor.Enter(this);
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(25);
            mDriver.UpdateItem(mStatusItem);
            long extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);

            // The raw value is scaled from 0..4095 to 0..10 and shown with two decimals. Example:
            // 2048 gives 5.0012, which is shown as "5.00".
            comboBox14.Text = string.Format("{0:F2}", extra * (10.0 / 4095.0));
            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(26);
            mDriver.UpdateItem(mStatusItem);
            extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            comboBox15.Text = string.Format("{0:F2}", extra * (10.0 / 4095.0));
            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(24);
            mDriver.UpdateItem(mStatusItem);
            extra = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            // Index 24 bit 0 drives checkBox7 and bit 1 drives checkBox8. A bit can only check its
            // box here, so a box that is already checked stays checked when its bit is clear.
            if ((extra & 0x01) > 0)
            {
                checkBox7.Checked = true;
            }
            if ((extra & 0x02) > 0)
            {
                checkBox8.Checked = true;
            }
            Monitor.Exit(this);
        }
        /// <summary>
        /// Reads the item first only to get its current attributes. The read value is then
        /// discarded, and hodnota is stored for writing with those attributes.
        /// </summary>
        private void SetValue(long hodnota, int adresa)
        {
            RuntimeValueAttributes tmpAttrs;
            Monitor.Enter(this);
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            long value = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            value = hodnota;
            mStatus.SetInt64Value(ValueSelection.Write, value, tmpAttrs, ValueTransformation.UseDecode);
            Monitor.Exit(this);
        }
        /// <summary>
        /// Does the same read of index 2 into teplota and the same quality test as showinit.
        /// </summary>
        private void readiniceprom()
        {
            RuntimeValueAttributes tmpAttrs;
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            teplota = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            bool isGood = ((tmpAttrs.Quality & ValueQuality.Good) == ValueQuality.Good);
        }

        /// <summary>
        /// Stores the shared field longvalue, not a parameter, into the item at the given index and
        /// sends it with WriteItem. isgood is the negated return of WriteItem. While it is true, a
        /// "Com error" line is appended to TbInitialization and the write is repeated, at most
        /// three attempts in all. Within each attempt only the return value of the second WriteItem
        /// call is tested.
        /// </summary>
        private void rozsah(int register)
        {
            CreateAndRegisterVariables(register);
            RuntimeValueAttributes tmpAttrs;
            // Unlike the read methods, this read comes directly after registration without an
            // UpdateItem call. Only the attributes returned here are kept.
            long value = mStatus.GetInt64(0, out tmpAttrs, ValueTransformation.UseDecode);
            value = longvalue;
            mStatus.SetInt64Value(ValueSelection.Write, value, tmpAttrs, ValueTransformation.UseDecode);
            mDriver.WriteItem(mStatusItem);
            bool isgood = !mDriver.WriteItem(mStatusItem);
            if (isgood)
            {
                TbInitialization.AppendText("Com error 1... write once more!\r\n");
                mDriver.WriteItem(mStatusItem);
                isgood = !mDriver.WriteItem(mStatusItem);
            }
            if (isgood)
            {
                TbInitialization.AppendText("Com error 2... write once more!\r\n");
                mDriver.WriteItem(mStatusItem);
                isgood = !mDriver.WriteItem(mStatusItem);
            }
            if (isgood)
            {
                TbInitialization.AppendText("Com error 3... write once more!\r\n");
            }
        }

        /// <summary>
        /// Passes mask 0x0080 and value 0x0080 for index 2 to SetMaskValue.
        /// </summary>
        private void povolenikal()
        {
            SetMaskValue(0x0080, 0x0080, 2);
        }
        /// <summary>
        /// Passes mask 0x00F0 and value 0x0020 for index 2 to SetMaskValue, which is code 2 in bits
        /// 4..7.
        /// </summary>
        private void offsetkalib()
        {
            SetMaskValue(0x00F0, 0x0020, 2);
        }
        /// <summary>
        /// Sets all eight analog inputs to the 0-10V range, matching how readrozsahy decodes it:
        /// r=10, d=0 and the unit "V". The value 0x0002, 0x0020, 0x0200 or 0x2000 is code 2 placed
        /// in the nibble of each input. AI1..AI4 go to index 4 and AI5..AI8 go to index 5.
        /// </summary>
        private void nastavrozsah10v()
        {
            r1 = 10;
            d1 = 0;
            CbAI1Range.Text = "0-10V";
            SetMaskValue(0x000F, 0x0002, 4);
            label38.Text = "V";
            r2 = 10;
            d2 = 0;
            CbAI2Range.Text = "0-10V";
            SetMaskValue(0x00F0, 0x0020, 4);
            label39.Text = "V";
            r3 = 10;
            d3 = 0;
            CbAI3Range.Text = "0-10V";
            SetMaskValue(0x0F00, 0x0200, 4);
            label40.Text = "V";
            r4 = 10;
            d4 = 0;
            CbAI4Range.Text = "0-10V";
            SetMaskValue(0xF000, 0x2000, 4);
            label41.Text = "V";

            r5 = 10;
            d5 = 0;
            CbAI5Range.Text = "0-10V";
            SetMaskValue(0x000F, 0x0002, 5);
            label42.Text = "V";
            r6 = 10;
            d6 = 0;
            CbAI6Range.Text = "0-10V";
            SetMaskValue(0x00F0, 0x0020, 5);
            label43.Text = "V";
            r7 = 10;
            d7 = 0;
            CbAI7Range.Text = "0-10V";
            SetMaskValue(0x0F00, 0x0200, 5);
            label44.Text = "V";
            r8 = 10;
            d8 = 0;
            CbAI8Range.Text = "0-10V";
            SetMaskValue(0xF000, 0x2000, 5);
            label45.Text = "V";

        }
    }
}
