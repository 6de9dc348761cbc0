/*
 * Runs an automatic calibration of the device's analog input ranges against an external calibrator
 * on CalibratorSerialPort, in two routines, one per calibrator model, that follow the same
 * sequence. For each ticked range checkbox, in fixed order, a block does the following: it writes
 * a mask pattern through SetMaskValue for 4 and 5, sets 0, and calls povolenikal and offsetkalib.
 * It then sets a span level, calls povolenikal and spankalib, applies a half-span test level,
 * reads channel 6 and logs OK or BAD from vysledek. The routines share the port, vysledek,
 * longvalue, ReadingTimer and TbInfo. Afterwards the port is closed, then reopened only to set 0
 * and send LOC, and all eight range combos are set to ±10 V.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using ESG.Graphs.Implementation.Base ;
using ESG.Graphs.Implementation ;

using ESG.RcWare.SCADA.Runtime.Shared ;
using ESG.RcWare.SCADA.Runtime.Shared.Data ;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;
using System.Threading;
using System.Data.Sql;


namespace Caldelio
{
    public partial class FormM500_fw_0107 : Form
    {

        /// <summary>
        /// Runs the sequence for the Calys 10 unit. Each block is gated only by its own checkbox,
        /// and no block depends on another. Ticking none still opens the port and sends REM, then
        /// goes straight to the closing, prompting and 0 V parking steps. Every wait is a
        /// Thread.Sleep on the calling thread, so with all ranges ticked the method blocks for well
        /// over a minute, plus however long the user takes to confirm the message boxes.
        /// </summary>
        private void kalibrujCalys10()
        {
            // CELÁ KALIBRACE VOLTŮ
            try
            {
                // začátek komunikace s kalibrátorem Aswega Calys 10 - RS423 38400,8,NONE,1, bez volby komunikačního protokolu
                CalibratorSerialPort.Open();

                // A 300 ms pause separates opening the port from the first command.
                // SerialPort.Open throws if the port is already open, and that exception lands in
                // the catch block at the end.
                Thread.Sleep(300);
                // REM is the only command sent before the range blocks. Every command in this
                // method is newline-terminated in the same way, and nothing is ever read back from
                // the port, so no command is confirmed by the calibrator.
                CalibratorSerialPort.Write("REM\n"); // REMOTE

                TbInfo.AppendText("Calibrator Calys 10 connected...\r\n");
                // Refresh repaints the form at once instead of waiting for the message loop. When
                // this runs on the UI thread, these calls between the sleeps are what let the
                // appended log lines appear while the method is still busy.
                this.Refresh();

                // RANGE 0, V10, OFSE 0x0000, SPAN 49126

                if (ChBRange10_10V.Checked == true)
                {
                    this.Refresh();
                    // Each range block writes its own pattern with the full 0xFFFF mask: 0xAAAA
                    // here, then 0xBBBB, 0xCCCC, 0xDDDD, 0xEEEE, and 0xFFFF in the current block.
                    // The pattern is always written as a pair with 4 and then 5, and always before
                    // offsetkalib runs for that block.
                    SetMaskValue(0xFFFFu, 0xAAAA, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xAAAA, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    // Only this block selects the calibrator's V50 range; all smaller voltage
                    // ranges, and the voltage path of the current block, use V5. Zero is written
                    // right after the range change so offset calibration starts from a 0 level.
                    CalibratorSerialPort.Write("RANGE_OUT V50\n"); // Range V50
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                    // Each level change is followed by a 2000 ms wait before the next device call,
                    // and each calibration call by a 4000 ms wait. Since nothing is read back from
                    // the calibrator, these waits are the only separation between setting a level
                    // and acting on it.
                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    // Together with the povolenikal call just above, this is the offset step.
                    // povolenikal is called immediately before both offsetkalib and spankalib in
                    // every block, so each calibration call is preceded by its own povolenikal
                    // call.
                    offsetkalib();
                    Thread.Sleep(4000);
                    // Span calibration
                    CalibratorSerialPort.Write("OUT 1.000e+0001\n"); // + 10 V
                    // The span level for this range is +10 V, written in the calibrator's exponent
                    // form 1.000e+0001. The same 2000 ms settle wait comes before povolenikal and
                    // spankalib.
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH6
                    CalibratorSerialPort.Write("OUT +5.000e+0000\n"); // +5V
                    this.Refresh();
                    Thread.Sleep(2000);
                    this.Refresh();
                    // The test level is half the span level (+5 V of +10 V), and the reading comes
                    // from channel 6 only. vysledek is read right after this call and is not reset
                    // first, so the check uses whatever value it holds when hodnotachannelu
                    // returns.
                    hodnotachannelu(6);

                    Double value1;
                    value1 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(20);
                    Double stupnice1_d = Convert.ToDouble(15);
                    // With h = 20 and d = 15, a reading of 49150 gives 15 − 20 × 49150 / 65535 =
                    // 25 / 65535 ≈ 0.000381, printed as 0.000381 by the F6 format. The value keeps
                    // its sign, so readings above 49151.25 print as negative numbers.
                    double misstake = (stupnice1_d) - (((stupnice1_h) / 65535) * (value1));
                    string misstake_string = $"{misstake:F6}";
                    // The pass test ignores the scaled error and works on raw counts. The reading
                    // is overwritten with its distance from 49150, so 49145 and 49155 both become
                    // 5, and that distance is what gets printed as Deviation.
                    value1 = value1 - 49150;
                    value1 = Math.Abs(value1);
                    // A distance strictly below 10 counts passes: 9 logs OK, while 10 logs BAD.
                    // The two log lines differ only in the OK/BAD tag, and neither outcome stops
                    // the sequence or skips later ranges.
                    if (value1 < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }


                }


                // RANGE 1, V5, OFSE 0x0000, SPAN 48295
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    // This is the ±5 V block, with the same steps as above. It uses pattern
                    // 0xBBBB, the V5 calibrator range, a +5 V span level and a +2.5 V test level.
                    SetMaskValue(0xFFFFu, 0xBBBB, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xBBBB, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 5.000e+0000\n"); // + 5 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n"); // + 2.5 V
                    // This block waits 4000 ms after the test level before reading, where the
                    // other blocks wait 2000 ms.
                    Thread.Sleep(4000);
                    hodnotachannelu(6);

                    Double value2;
                    value2 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(10);
                    Double stupnice1_d = Convert.ToDouble(7.5);
                    // With h = 10 and d = 7.5, a reading of 49150 prints 7.5 − 10 × 49150 / 65535
                    // = 12.5 / 65535 ≈ 0.000191.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value2));
                    string misstake_string = $"{misstake:F6}";
                    value2 = value2 - 49150;
                    value2 = Math.Abs(value2);
                    // The same 10-count limit on the raw distance decides OK or BAD here as in the
                    // ±10 V block.
                    if (value2 < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }

                }
                // This Refresh repaints whatever the previous block logged before the next block
                // starts blocking in its sleeps.
                this.Refresh();


                // RANGE 2, V1, OFSE 0x0000, SPAN 49147
                if (ChBRange1_1V.Checked == true)
                {
                    this.Refresh();
                    // The ±1 V block writes pattern 0xCCCC to both targets before touching the
                    // calibrator.
                    SetMaskValue(0xFFFFu, 0xCCCC, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xCCCC, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    // This block and the smaller voltage ranges after it keep the calibrator on V5
                    // and only lower the OUT levels. Here the span is +1 V and the test level +0.5
                    // V.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 1.000e+0000\n"); // + 1 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.500e+0000\n"); // + 0.5 V
                    Thread.Sleep(2000);
                    // Like every block, this reads channel 6, and the result is taken from
                    // vysledek on the next line.
                    hodnotachannelu(6);
                    Double value3;
                    value3 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(2);
                    Double stupnice1_d = Convert.ToDouble(1.5);
                    // Here h = 2 and d = 1.5, so a reading of 49150 prints 1.5 − 2 × 49150 / 65535
                    // ≈ 0.000038. The raw-count limit stays at 10 as on the wider ranges, so the
                    // printed error shrinks with the range while the pass rule does not change.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value3));
                    string misstake_string = $"{misstake:F6}";
                    value3 = value3 - 49150;
                    value3 = Math.Abs(value3);
                    if (value3 < 10)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + value3.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + value3.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                // RANGE 3, V0.5, OFSE 0x0000, SPAN 48038
                if (ChBRange05_05V.Checked == true)
                {
                    this.Refresh();
                    // The ±0.5 V block uses pattern 0xDDDD, a +0.5 V span and a +0.25 V test
                    // level, still on the V5 calibrator range.
                    SetMaskValue(0xFFFFu, 0xDDDD, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xDDDD, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 0.500e+0000\n"); // + 0.5 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.250e+0000\n"); // + 0.250 V
                    Thread.Sleep(2000);
                    hodnotachannelu(6);
                    double value4;
                    value4 = Convert.ToDouble(vysledek);
                    double stupnice1_h = Convert.ToDouble(1);
                    double stupnice1_d = Convert.ToDouble(0.75);
                    // With h = 1 and d = 0.75, the printed error at a reading of 49150 is 0.75 −
                    // 49150 / 65535 ≈ 0.000019.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value4));
                    string misstake_string = $"{misstake:F6}";
                    value4 = value4 - 49150;
                    value4 = Math.Abs(value4);
                    if (value4 < 10)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + value4.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + value4.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }

                // RANGE 4, V0.15, OFSE 0x0000, SPAN 61065
                if (ChBRange015_015V.Checked == true)
                {
                    // Unlike the other voltage blocks, the ±0.15 V block starts without a Refresh.
                    // It uses pattern 0xEEEE with a +0.15 V span and a +0.075 V test level.
                    SetMaskValue(0xFFFFu, 0xEEEE, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xEEEE, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 0.150e+0000\n"); // + 0.15 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n"); // + 0.075 V
                    Thread.Sleep(2000);
                    hodnotachannelu(6);
                    double value5;
                    value5 = Convert.ToDouble(vysledek);
                    // With h = 0.3 and d = 0.225, a reading of 49150 gives 0.225 − 0.3 × 49150 /
                    // 65535 ≈ 0.0000057, printed as 0.000006.
                    double stupnice1_h = Convert.ToDouble(0.3);
                    double stupnice1_d = Convert.ToDouble(0.225);
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value5));
                    string misstake_string = $"{misstake:F6}";
                    value5 = value5 - 49150;
                    value5 = Math.Abs(value5);
                    // This is the only block with a 150-count limit. A reading of 49250 (distance
                    // 100) logs OK here but would log BAD in any other block.
                    if (value5 < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + value5.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + value5.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }

                // CH menu
                if (ChBRange20_20mA.Checked == true)
                {
                    // RANGE E20, V5, OFSE 0x0000, SPAN 49383
                    // Kalibrace CURRENT CH6,7 (nastaveno v regB2,B3, selektor B6,B7)

                    // B6,B7 current on , B2-B5 voltage IP 

                    // 1. zjistim ve kterém bloku jsme
                    CreateAndRegisterVariables(2);
                    // The current block picks its path from a fresh status value.
                    // CreateAndRegisterVariables(2) is called first, then mStatusItem is updated
                    // through mDriver, then the value is read back from mStatus into the field
                    // longvalue.
                    mDriver.UpdateItem(mStatusItem);
                    // The branch below tests only longvalue. Anything under 2, negatives included,
                    // takes the first path on the V5 range; 2 or more takes the path with the two
                    // operator prompts and the MA24 range.
                    longvalue = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Bypass);

                    // pokud jsme v mode B0-B5, tak jdu kalibrovat voltage

                    if (longvalue < 2)
                    {
                        // Both paths of this block write pattern 0xFFFF, and both write it before
                        // offsetkalib.
                        SetMaskValue(0xFFFFu, 0xFFFF, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                        SetMaskValue(0xFFFFu, 0xFFFF, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                        // This path uses the V5 calibrator range with a +2.5 V span and a +1.25 V
                        // test level. It scores the reading with h = 40 and d = 30 and logs it
                        // with mA labels.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        Thread.Sleep(2000);
                        // offset calibration
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(4000);
                        // Span calibration
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n"); // + 2.5 V
                        Thread.Sleep(2000);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(4000);

                        // test cidla CH6
                        CalibratorSerialPort.Write("OUT +1.250e+0000\n"); // +1.25V
                        Thread.Sleep(2000);
                        // The reading again comes from channel 6 and is taken from vysledek under
                        // the same conversion rules as the voltage blocks.
                        hodnotachannelu(6);

                        Double value1;
                        value1 = Convert.ToDouble(vysledek);
                        Double stupnice1_h = Convert.ToDouble(40);
                        Double stupnice1_d = Convert.ToDouble(30);
                        // A reading of 49150 prints 30 − 40 × 49150 / 65535 ≈ 0.000763. That is
                        // four times the ±5 V figure, because h is four times larger.
                        double misstake = (stupnice1_d) - (((stupnice1_h) / 65535) * (value1));
                        string misstake_string = $"{misstake:F6}";
                        value1 = value1 - 49150;
                        value1 = Math.Abs(value1);
                        if (value1 < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " mA |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " mA |BAD|\r\n");
                        }
                        // konec zmerenych bloků, dam range zpet na volt.. sklon se snad nezmění
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        // The path ends with the calibrator back on V5 at 0. The shared closing
                        // steps below therefore start from a 0 level whichever path ran.
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }                // pokud jsme v mode B6,B7 - tak kalibrujeme proud
                    else
                    {
                        // prepne uzivatele na jine range
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        // The calibrator is set to V5 at 0 before the operator prompt, so its
                        // output sits at zero while the message box is open.
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        string message = "Switch current range!";
                        string caption = "Switch current range!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // MessageBox.Show is modal, so the method waits here until the box is
                        // closed. The stored DialogResult does not affect the flow, so closing the
                        // box any way continues the calibration.
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                        // The masks are written only after the operator has dismissed the prompt,
                        // and before the calibrator leaves V5.
                        SetMaskValue(0xFFFFu, 0xFFFF, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                        SetMaskValue(0xFFFFu, 0xFFFF, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                        // MA24 is the only non-voltage calibrator range used. The span level is
                        // +20 mA and the test level +10 mA, again half the span.
                        CalibratorSerialPort.Write("RANGE_OUT MA24\n"); // Range MA24
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        Thread.Sleep(2000);
                        // offset calibration
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(4000);
                        // Span calibration
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n"); // + 20 mA
                        // There is a 2000 ms wait at +20 mA before povolenikal and spankalib run.
                        Thread.Sleep(2000);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(4000);

                        // The test level is +10 mA, followed by the same 2000 ms wait and a
                        // channel 6 reading.
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                        Thread.Sleep(2000);
                        hodnotachannelu(6);

                        Double value2;
                        value2 = Convert.ToDouble(vysledek);
                        Double stupnice2_h = Convert.ToDouble(40);
                        Double stupnice2_d = Convert.ToDouble(30);
                        // The scale is the same as on the other path of this block (h = 40, d =
                        // 30), so both paths print the same error for the same reading.
                        double misstake = stupnice2_d - ((stupnice2_h / 65535) * (value2));
                        string misstake_string = $"{misstake:F6}";
                        value2 = value2 - 49150;
                        value2 = Math.Abs(value2);
                        if (value2 < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " mA |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " mA |BAD|\r\n");
                        }
                        // konec zmerenych bloků, dam range zpet na volt.. sklon se snad nezmění
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        // The calibrator returns to V5 at 0 before the second prompt, so that is
                        // its state while the operator switches back.
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        message = "Switch voltage range!";
                        caption = "Switch voltage range!";
                        buttons = MessageBoxButtons.OK;
                        // The second modal prompt also blocks until dismissed, and its result
                        // again does not affect what follows.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    }
                }
                // The port is closed before the disconnect prompt. If an exception happens between
                // here and the reopen below, the catch finds the port closed and sends neither 0
                // nor LOC.
                CalibratorSerialPort.Close();
                // message box, ktery deaktivuje vlakno serioveho portu.. 
                string message1 = "Disconnect calibrator!";

                string caption1 = "Disconnect calibrator";
                MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                // The prompt is modal, so the log line and the timer restart below wait until the
                // operator confirms.
                DialogResult result1 = System.Windows.Forms.MessageBox.Show(message1, caption1, buttons1);

                TbInfo.AppendText("Calibrator disconnected!\r\n");
                // ReadingTimer is enabled here on success and again in the catch block, so the
                // timer is left running whichever way the method ends.
                ReadingTimer.Enabled = true;
                // Po nastaveni LOC to nastavi na ofset a range co zvolime... proto je treba tady DNO.
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                this.Refresh();
                // The port is opened a second time only to park the calibrator: 0 first, then a
                // 2000 ms pause, then LOC. The port is closed straight after, so any later command
                // would need a fresh Open.
                CalibratorSerialPort.Open();
                Thread.Sleep(2000);
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V
                this.Refresh();
                Thread.Sleep(2000);
                // LOC is always the last command this method sends, both on this path and in the
                // catch block.
                CalibratorSerialPort.Write("LOC\n"); // RANGE V5 a 0V aby to natrvalo nekalibrovano nevystupovalo
                CalibratorSerialPort.Close();
                this.Refresh();
                // Po kalibraci pro uzivatele doporučuji nastavit tyto hodnoty range, abyste mohli odcitat zpatky kalibr. a zbavili se opravneneho podezreni, ze je neco spatne.
                SetMaskValue(0xFFFFu, 0xAAAA, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                // The final mask write uses 0xAAAA, the same pattern as the ±10 V block. The eight
                // combo texts below are given the matching "-10+10V" label.
                SetMaskValue(0xFFFFu, 0xAAAA, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                // AI1 to AI8 are all set, regardless of which range checkboxes were ticked.
                CbRangeAI1.Text = "-10+10V";
                CbRangeAI2.Text = "-10+10V";
                CbRangeAI3.Text = "-10+10V";
                CbRangeAI4.Text = "-10+10V";
                CbRangeAI5.Text = "-10+10V";
                CbRangeAI6.Text = "-10+10V";
                CbRangeAI7.Text = "-10+10V";
                CbRangeAI8.Text = "-10+10V";

                // This log line has no trailing \r\n, unlike the other lines written by this
                // method, so the next appended text continues on the same line.
                TbInfo.AppendText("Calibration finish!");
                this.Refresh();

            }
            catch (Exception ex)
            {
                // On any exception the calibrator is parked only if the port is still open. The
                // writes sit in their own try with an empty catch, so a failing write cannot stop
                // the Close or the error report below.
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (Exception)
                    {
                    }
                    // Close runs after the inner try even when the 0 V or LOC write failed.
                    CalibratorSerialPort.Close();
                }
                // The exception message goes both to the log and to a modal box captioned
                // "Exception!". No range block runs after a failure, since control never returns
                // to the try.
                TbInfo.AppendText(ex.Message + "\r\n");
                string message2 = ex.Message;
                string caption2 = "Exception!";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                DialogResult result2 = System.Windows.Forms.MessageBox.Show(message2, caption2, buttons2);
                ReadingTimer.Enabled = true; // pokud uz nemuzes kalibrovat, je zbytecne blokovat dalsi komunikaci
            }


        }

        /// <summary>
        /// This routine uses the same sequence and command strings as the Calys routine, written to
        /// the same CalibratorSerialPort. It differs in its startup log text, in sending no REM
        /// before the blocks, and in the ModComTool.Calib call inside the ±10 V block.
        /// </summary>
        private void kalibrujRigolDP832A() // nadefinuju si sam zvlast funkci
        {
            // Everything, including both Open calls, sits inside this try, so an exception
            // anywhere ends in the same parking and reporting cleanup as the Calys routine.
            try
            {
                // začátek komunikace s kalibrátorem RIGOL DP832A - RS232 - 38400,8,EVEN,1, bez volby komunikačního protokolu
                CalibratorSerialPort.Open();

                // After the 300 ms pause nothing is written to the port until the first ticked
                // block sends its RANGE_OUT command.
                Thread.Sleep(300);
                TbInfo.AppendText("Calibrator Rigol DP832A connected...\r\n");
                this.Refresh();

                // RANGE 0, V10, OFSE 0x0000, SPAN 49126

                if (ChBRange10_10V.Checked == true)
                {
                    this.Refresh();
                    // This is the same 0xAAAA pair as the Calys ±10 V block, written before the
                    // calibrator range change.
                    SetMaskValue(0xFFFFu, 0xAAAA, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xAAAA, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V50\n"); // Range V50
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                    // The ModComTool.Calib object is a local created each time this block runs, so
                    // it is not kept after the block ends.
                    ModComTool.Calib mojeKalibrace = new ModComTool.Calib();
                    // SET is called with "U" and 5 after the V50 range and 0 level have been sent,
                    // and before the 2000 ms wait that precedes offset calibration.
                    mojeKalibrace.SET("U", 5);
                    System.Threading.Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();
                    Thread.Sleep(4000);
                    // Span calibration
                    CalibratorSerialPort.Write("OUT 1.000e+0001\n"); // + 10 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH6
                    CalibratorSerialPort.Write("OUT +5.000e+0000\n"); // +5V
                    this.Refresh();
                    Thread.Sleep(2000);
                    this.Refresh();
                    hodnotachannelu(6);

                    Double value1;
                    // The conversion follows the same rules as in the Calys routine: a null
                    // vysledek converts to 0 and fails the check, while an unconvertible one jumps
                    // to the catch block.
                    value1 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(20);
                    Double stupnice1_d = Convert.ToDouble(15);
                    // The scale matches the Calys ±10 V block (h = 20, d = 15), so a reading of
                    // 49151.25 would print 0.000000.
                    double misstake = (stupnice1_d) - (((stupnice1_h) / 65535) * (value1));
                    string misstake_string = $"{misstake:F6}";
                    value1 = value1 - 49150;
                    value1 = Math.Abs(value1);
                    // The same raw-count rule applies: a distance from 49150 below 10 is OK, and
                    // 10 or more is BAD.
                    if (value1 < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                    

                }

                // RANGE 1, V5, OFSE 0x0000, SPAN 48295
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    // This ±5 V block matches the Calys one: pattern 0xBBBB, V5 range, +5 V span
                    // and +2.5 V test level.
                    SetMaskValue(0xFFFFu, 0xBBBB, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xBBBB, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 5.000e+0000\n"); // + 5 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n"); // + 2.5 V
                    // The longer 4000 ms wait before reading is kept in this block, as in the
                    // Calys routine.
                    Thread.Sleep(4000);
                    hodnotachannelu(6);

                    Double value2;
                    value2 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(10);
                    Double stupnice1_d = Convert.ToDouble(7.5);
                    // With h = 10 and d = 7.5, a reading of 49160 prints 7.5 − 10 × 49160 / 65535
                    // ≈ −0.001335, and its distance of 10 logs BAD.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value2));
                    string misstake_string = $"{misstake:F6}";
                    value2 = value2 - 49150;
                    value2 = Math.Abs(value2);
                    if (value2 < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }

                }
                this.Refresh();


                // RANGE 2, V1, OFSE 0x0000, SPAN 49147
                if (ChBRange1_1V.Checked == true)
                {
                    this.Refresh();
                    // This ±1 V block uses pattern 0xCCCC and keeps the calibrator on V5 with a +1
                    // V span.
                    SetMaskValue(0xFFFFu, 0xCCCC, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xCCCC, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 1.000e+0000\n"); // + 1 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.500e+0000\n"); // + 0.5 V
                    Thread.Sleep(2000);
                    // The +0.5 V test level is read from channel 6 after a 2000 ms wait.
                    hodnotachannelu(6);
                    Double value3;
                    value3 = Convert.ToDouble(vysledek);
                    Double stupnice1_h = Convert.ToDouble(2);
                    Double stupnice1_d = Convert.ToDouble(1.5);
                    // With h = 2 and d = 1.5, a reading of 49140 prints 1.5 − 98280 / 65535 ≈
                    // 0.000343, while its distance of 10 logs BAD.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value3));
                    string misstake_string = $"{misstake:F6}";
                    value3 = value3 - 49150;
                    value3 = Math.Abs(value3);
                    if (value3 < 10)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + value3.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + value3.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                // RANGE 3, V0.5, OFSE 0x0000, SPAN 48038
                if (ChBRange05_05V.Checked == true)
                {
                    this.Refresh();
                    // This ±0.5 V block uses pattern 0xDDDD, a +0.5 V span and a +0.25 V test
                    // level.
                    SetMaskValue(0xFFFFu, 0xDDDD, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xDDDD, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 0.500e+0000\n"); // + 0.5 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.250e+0000\n"); // + 0.250 V
                    Thread.Sleep(2000);
                    hodnotachannelu(6);
                    double value4;
                    value4 = Convert.ToDouble(vysledek);
                    double stupnice1_h = Convert.ToDouble(1);
                    double stupnice1_d = Convert.ToDouble(0.75);
                    // Because d is 0.75 × h in every block, the printed error always equals h ×
                    // (49151.25 − reading) / 65535. Here, with h = 1, a reading of 49150 gives
                    // about 0.000019.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value4));
                    string misstake_string = $"{misstake:F6}";
                    value4 = value4 - 49150;
                    value4 = Math.Abs(value4);
                    if (value4 < 10)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + value4.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + value4.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }

                // RANGE 4, V0.15, OFSE 0x0000, SPAN 61065
                if (ChBRange015_015V.Checked == true)
                {
                    // This ±0.15 V block again starts without a Refresh, and uses pattern 0xEEEE
                    // with a +0.15 V span.
                    SetMaskValue(0xFFFFu, 0xEEEE, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                    SetMaskValue(0xFFFFu, 0xEEEE, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                    CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V

                    Thread.Sleep(2000);
                    // offset calibration
                    povolenikal();
                    offsetkalib();

                    // span calibration
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT 0.150e+0000\n"); // + 0.15 V
                    Thread.Sleep(2000);
                    povolenikal();
                    spankalib();
                    Thread.Sleep(4000);

                    // test cidla CH7
                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n"); // + 0.075 V
                    Thread.Sleep(2000);
                    hodnotachannelu(6);
                    double value5;
                    value5 = Convert.ToDouble(vysledek);
                    double stupnice1_h = Convert.ToDouble(0.3);
                    double stupnice1_d = Convert.ToDouble(0.225);
                    // With h = 0.3, each raw count moves the printed error by about 0.0000046, so
                    // even a 149-count distance prints only about 0.00068.
                    double misstake = stupnice1_d - ((stupnice1_h / 65535) * (value5));
                    string misstake_string = $"{misstake:F6}";
                    value5 = value5 - 49150;
                    value5 = Math.Abs(value5);
                    // Only this block uses the 150-count limit: a distance of 149 logs OK and 150
                    // logs BAD.
                    if (value5 < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + value5.ToString() + ", Abs.mistake: " + misstake_string + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + value5.ToString() + ", Abs.mistake: " + misstake_string + " V |BAD|\r\n");
                    }
                }

                // CH menu
                if (ChBRange20_20mA.Checked == true)
                {
                    // RANGE E20, V5, OFSE 0x0000, SPAN 49383
                    // Kalibrace CURRENT CH6,7 (nastaveno v regB2,B3, selektor B6,B7)

                    // B6,B7 current on , B2-B5 voltage IP 
                    
                    // 1. zjistim ve kterém bloku jsme
                    CreateAndRegisterVariables(2);
                    // The status read decides the path as in the Calys routine: a value below 2
                    // takes the V5 path, and anything else takes the operator-prompted MA24 path.
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection)0, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Bypass);

                    // pokud jsme v mode B0-B5, tak jdu kalibrovat voltage
                    
                    if (longvalue < 2)
                    {
                        // Pattern 0xFFFF is written on both paths of the current block.
                        SetMaskValue(0xFFFFu, 0xFFFF, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                        SetMaskValue(0xFFFFu, 0xFFFF, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        Thread.Sleep(2000);
                        // offset calibration
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(4000);
                        // Span calibration
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n"); // + 2.5 V
                        Thread.Sleep(2000);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(4000);

                        // test cidla CH6
                        CalibratorSerialPort.Write("OUT +1.250e+0000\n"); // +1.25V
                        Thread.Sleep(2000);
                        // The +1.25 V test level is read from channel 6 and then scored with the
                        // mA scale.
                        hodnotachannelu(6);

                        Double value1;
                        value1 = Convert.ToDouble(vysledek);
                        Double stupnice1_h = Convert.ToDouble(40);
                        Double stupnice1_d = Convert.ToDouble(30);
                        // With h = 40, a reading of 49141 still passes the raw check (distance 9)
                        // yet prints about 40 × 10.25 / 65535 ≈ 0.006256.
                        double misstake = (stupnice1_d) - (((stupnice1_h) / 65535) * (value1));
                        string misstake_string = $"{misstake:F6}";
                        value1 = value1 - 49150;
                        value1 = Math.Abs(value1);
                        if (value1 < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " mA |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + value1.ToString() + ", Abs.mistake: " + misstake_string + " mA |BAD|\r\n");
                        }
                        // konec zmerenych bloků, dam range zpet na volt.. sklon se snad nezmění
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }                // pokud jsme v mode B6,B7 - tak kalibrujeme proud
                    else
                    {
                        // prepne uzivatele na jine range
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        // The calibrator is set to V5 at 0 before the modal "Switch current
                        // range!" prompt.
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        string message = "Switch current range!";
                        string caption = "Switch current range!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // The method waits here until the operator closes the box, and continues
                        // the same way however it is closed.
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);

                        SetMaskValue(0xFFFFu, 0xFFFF, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                        SetMaskValue(0xFFFFu, 0xFFFF, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni

                       // The MA24 range is selected with a 0 level first, followed by a +20 mA
                       // span and a +10 mA test level.
                       CalibratorSerialPort.Write("RANGE_OUT MA24\n"); // Range MA24
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        Thread.Sleep(2000);
                        // offset calibration
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(4000);
                        // Span calibration
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n"); // + 20 mA
                        Thread.Sleep(2000);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(4000);

                        // The +10 mA test level is read from channel 6 after a 2000 ms wait.
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                        Thread.Sleep(2000);
                        hodnotachannelu(6);

                        Double value2;
                        value2 = Convert.ToDouble(vysledek);
                        Double stupnice2_h = Convert.ToDouble(40);
                        Double stupnice2_d = Convert.ToDouble(30);
                        // The scale is the same as on the V5 path of this block (h = 40, d = 30).
                        double misstake = stupnice2_d - ((stupnice2_h / 65535) * (value2));
                        string misstake_string = $"{misstake:F6}";
                        value2 = value2 - 49150;
                        value2 = Math.Abs(value2);
                        if (value2 < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " mA |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + value2.ToString() + ", Abs.mistake: " + misstake_string + " mA |BAD|\r\n");
                        }
                        // konec zmerenych bloků, dam range zpet na volt.. sklon se snad nezmění
                        CalibratorSerialPort.Write("RANGE_OUT V5\n"); // Range V5
                        // The calibrator is back on V5 at 0 before the "Switch voltage range!"
                        // prompt.
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        message = "Switch voltage range!";
                        caption = "Switch voltage range!";
                        buttons = MessageBoxButtons.OK;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    }
                }
                // The port is closed before the disconnect prompt. An exception between here and
                // the reopen below reaches the catch with no open port to park through.
                CalibratorSerialPort.Close();
                // message box, ktery deaktivuje vlakno serioveho portu.. 
                string message1 = "Disconnect calibrator!";

                string caption1 = "Disconnect calibrator";
                MessageBoxButtons buttons1 = MessageBoxButtons.OK;
                // This modal prompt holds back the log line, the timer restart and the parking
                // steps until it is dismissed.
                DialogResult result1 = System.Windows.Forms.MessageBox.Show(message1, caption1, buttons1);

                TbInfo.AppendText("Calibrator disconnected!\r\n");
                // The timer is enabled on success here, and the catch block enables it too.
                ReadingTimer.Enabled = true;
                // Po nastaveni LOC to nastavi na ofset a range co zvolime... proto je treba tady DNO.
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                this.Refresh();
                // The port is reopened only to send 0 and then LOC, with 2000 ms pauses, and is
                // closed again straight after.
                CalibratorSerialPort.Open();
                Thread.Sleep(2000);
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V
                this.Refresh();
                Thread.Sleep(2000);
                // LOC is the final command on this path, as it is in the catch block.
                CalibratorSerialPort.Write("LOC\n"); // RANGE V5 a 0V aby to natrvalo nekalibrovano nevystupovalo
                CalibratorSerialPort.Close();
                this.Refresh();
                // Po kalibraci pro uzivatele doporučuji nastavit tyto hodnoty range, abyste mohli odcitat zpatky kalibr. a zbavili se opravneneho podezreni, ze je neco spatne.
                SetMaskValue(0xFFFFu, 0xAAAA, 4); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                SetMaskValue(0xFFFFu, 0xAAAA, 5); // maska = všechny bity, potlačit autokalibraci, potlacit nastaveni
                CbRangeAI1.Text = "-10+10V";
                CbRangeAI2.Text = "-10+10V";
                CbRangeAI3.Text = "-10+10V";
                CbRangeAI4.Text = "-10+10V";
                CbRangeAI5.Text = "-10+10V";
                CbRangeAI6.Text = "-10+10V";
                CbRangeAI7.Text = "-10+10V";
                CbRangeAI8.Text = "-10+10V";

                // As in the Calys routine, this line ends without \r\n.
                TbInfo.AppendText("Calibration finish!");
                this.Refresh();

            }
            catch (Exception ex)
            {
                // The same best-effort parking as in the Calys catch: write 0 and LOC if the port
                // is open, ignore write failures, then close.
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n"); // 0 V
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (Exception)
                    {
                    }
                    // Close runs even if either parking write threw.
                    CalibratorSerialPort.Close();
                }
                TbInfo.AppendText(ex.Message + "\r\n");
                string message2 = ex.Message;
                string caption2 = "Exception!";
                MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                // The modal exception box blocks until dismissed, and ReadingTimer is only
                // re-enabled after that.
                DialogResult result2 = System.Windows.Forms.MessageBox.Show(message2, caption2, buttons2);
                ReadingTimer.Enabled = true; // pokud uz nemuzes kalibrovat, je zbytecne blokovat dalsi komunikaci
            }


        }
    }
}
