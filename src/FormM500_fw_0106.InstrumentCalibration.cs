/*
 * Runs an analog-input calibration by writing newline-terminated text commands to a calibrator
 * over CalibratorSerialPort and, between them, calling povolenikal, offsetkalib, spankalib and
 * hodnotachannelu. For each ticked range checkbox, in a fixed order from ±10 V down to ±0.15 V and
 * then ±20 mA, both methods set indices 4 and 5 to a range mask. They then drive a zero point, a
 * span point and a half-span test point, and log an OK/BAD line to TbInfo. No reply is read from
 * the port, so steps are paced only by Thread.Sleep. Afterwards the calibrator is parked at 0 V,
 * the masks return to -10+10V and ReadingTimer is enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormM500_fw_0106 : Form
    {
        // Calys 10

        //Kalibrace pomocí kalibrátoru CALYS 10
        void kalibrujCalys10()
        {
            // Everything sits inside one try, so a failure at any step (opening the port, a write,
            // converting a reading) skips all later ranges and the whole closing sequence and
            // jumps straight to the catch block at the end.
            try
            {
                // SerialPort.Open throws if the port is already open or cannot be opened; no port
                // settings are changed here, so whatever CalibratorSerialPort already holds is
                // used.
                CalibratorSerialPort.Open();
                // Short pause between opening the port and writing the first command.
                System.Threading.Thread.Sleep(300);
                //kalibrátor komumunikuje na rychlosti pouze 9600
                CalibratorSerialPort.Write("REM\n");
                // The method runs on the form's thread and blocks it with Thread.Sleep, so the
                // Refresh calls scattered through it are what make newly appended TbInfo lines
                // show on screen while the sequence is still running.
                TbInfo.AppendText("Calibrator Calys 10 connected...\r\n");
                this.Refresh();

                // Each range block is tested independently: several can run one after another in a
                // single call, and if none is ticked control goes straight to the closing
                // sequence. Each block leaves indices 4 and 5 on its own mask until the next block
                // or the end resets them.
                if (ChBRange10_10V.Checked == true)
                {
                    this.Refresh();
                    // Indices 4 and 5 are always set together with the same mask and 65535 as the
                    // first argument; the check at the end of the block reads channel 6 through
                    // hodnotachannelu(6).
                    SetMaskValue(65535, 43690, 4); //range -10 + 10 V pro AI5
                    SetMaskValue(65535, 43690, 5); //range -10 + 10 V pro AI6
                    // Only this ±10 V block selects the V50 output range; every other block, the
                    // current blocks included, selects V5 first.
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");

                    //Kalibrace na 0 V pro 10V reference
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    // Pattern used at each calibration point in every block: write an output
                    // value, wait 2 s, call povolenikal and then offsetkalib or spankalib, then
                    // wait 4 s before the output changes again. povolenikal is called before each
                    // of the two routines, not once for both.
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    // offsetkalib always runs at the 0 V output and spankalib later at the
                    // full-scale output; every block keeps this order.
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota

                    //Kalibrace na +10 V pro 10V reference
                    //Nastřelíme hodnotu na kalibrátoru
                    CalibratorSerialPort.Write("OUT 1.000e+0001\n");
                    // Span point for this range is +10 V, the positive end of ±10 V.
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    // Per voltage block the sleeps add up to 14 s (2+4+2+4+2), and 16 s in the ±5
                    // V block, which waits longer before its test read.
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota

                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +5.000e+0000\n");
                    // The test point is half the span output (5 V here); it takes part in no
                    // calibration routine and is only read back and compared.
                    this.Refresh();
                    System.Threading.Thread.Sleep(2000);
                    this.Refresh();
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    // sirkarozsahu is the full width of the range (20 for -10..+10) and
                    // ocekavanahodnota is the test output measured from the bottom of the range: 5
                    // V - (-10 V) = 15.
                    double sirkarozsahu = 20;
                    double ocekavanahodnota = 15;
                    // The raw reading is scaled by width/65535 and subtracted from the expected
                    // value. Example: a reading of 49150 gives 20*49150/65535 ≈ 14.999619, so the
                    // logged error is about 0.000381 V; a reading of 49160 gives ≈ 15.002670 and
                    // an error of about -0.002670 V, negative meaning the reading is high.
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    // F6 keeps six decimals for the log line.
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    // Pass or fail is decided on the raw count, not on the scaled error. 49150
                    // lies next to three quarters of 65535 (65535*0.75 = 49151.25), the same 15/20
                    // ratio as the expected value, and every block uses it because each test point
                    // sits at that same fraction of its range.
                    double odchylka = hodnota - 49150;
                    odchylka=Math.Abs(odchylka);
                    // A deviation below 10 counts logs OK, anything else BAD: a reading of 49143
                    // gives 7 and OK, 49160 gives 10 and BAD. The result is only logged; the
                    // sequence goes on either way.
                    if (odchylka < 10)
                    {
                        // Both branches log the same fields and differ only in the OK/BAD tag, so
                        // the deviation is recorded for passing ranges too.
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // ±5 V block: span point 5 V, test point 2.5 V, width 10 and expected 7.5 (2.5 +
                // 5), which keeps the 0.75 ratio behind the 49150 target.
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, 48059, 4); //range -5 + 5 V
                    SetMaskValue(65535, 48059, 5);
                    // From here on the calibrator is put on its V5 output range for every
                    // remaining voltage block.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    // Span point at the positive end of the range, +5 V.
                    CalibratorSerialPort.Write("OUT 5.000e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n");
                    // This block waits 4 s before reading the test point, where the others wait 2
                    // s.
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 10;
                    double ocekavanahodnota = 7.5;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    // Same 49150 target, since 7.5/10 equals 15/20.
                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // Refreshing between blocks lets the previous block's log line appear before the
                // next long run of sleeps.
                this.Refresh();
                // ±1 V block: span 1 V, test 0.5 V, width 2, expected 1.5 (0.5 + 1).
                if (ChBRange1_1V.Checked == true)
                {
                    this.Refresh();
                    // The mask is written as a product; 13107*4 = 52428, as the trailing comment
                    // states.
                    SetMaskValue(65535, (13107 * 4), 4); //52428 range -1 + 1 V
                    SetMaskValue(65535, (13107 * 4), 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 1.000e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.500e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 2;
                    double ocekavanahodnota = 1.5;
                    // Example: a reading of 49150 gives 2*49150/65535 ≈ 1.499962, an error of
                    // about 0.000038 V.
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                this.Refresh();
                // ±0.5 V block: span 0.5 V, test 0.25 V, width 1, expected 0.75.
                if (ChBRange05_05V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, 56797, 4); //range -0.5 + 0.5 V
                    SetMaskValue(65535, 56797, 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 0.500e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.250e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 1;
                    double ocekavanahodnota = 0.75;
                    // Example: a reading of 49151 gives 49151/65535 ≈ 0.749996, an error of about
                    // 0.000004 V.
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // ±0.15 V block: span 0.15 V, test 0.075 V, width 0.30, expected 0.225 (0.075 +
                // 0.15). Unlike the voltage blocks before it, it does no Refresh before starting.
                if (ChBRange015_015V.Checked == true)
                {
                    SetMaskValue(65535, 61166, 4); //range -0.15 + 0.15 V
                    SetMaskValue(65535, 61166, 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 0.150e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    // Example: a reading of 49150 gives 0.30*49150/65535 ≈ 0.224994, an error of
                    // about 0.000006 V.
                    double sirkarozsahu = 0.30;
                    double ocekavanahodnota = 0.225;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    // This range accepts a deviation below 150 counts instead of below 10, so a
                    // reading of 49050 (deviation 100) still logs OK here.
                    if (odchylka < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // ±20 mA block. Before driving anything it calls CreateAndRegisterVariables(2),
                // updates mStatusItem through mDriver, and reads mStatus as Int64 into longvalue,
                // in that order; the value read chooses one of the two procedures below.
                if (ChBRange20_20mA.Checked == true)
                {
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    // longvalue and attributes are not locals, so this read overwrites whatever
                    // they held before.
                    longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes);

                    // Status below 2: the current input is handled with the calibrator still on
                    // its V5 voltage output (span 2.5 V, test 1.25 V) and no operator prompt.
                    // Status 2 or more: the else path asks the operator to switch ranges and
                    // drives current on MA24.
                    if (longvalue < 2)
                    {
                        SetMaskValue(65535, 65535, 4); //range -20 + 20 mA
                        SetMaskValue(65535, 65535, 5);
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(4000);
                        // Span point on the V5 output is 2.5 V in this path.
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                        //Test ADC kontrola hodnot / 2 přesnost
                        CalibratorSerialPort.Write("OUT +1.250e+0000\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                        double hodnota = Convert.ToDouble(vysledek);
                        // Both current paths use width 40 and expected 30, 10 above the -20
                        // bottom, so the same 49150 target and 10-count limit apply, and the log
                        // unit is mA even though this path's calibrator output is in volts.
                        double sirkarozsahu = 40;
                        double ocekavanahodnota = 30;
                        double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                        String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                        // Example: a reading of 49150 gives deviation 0 and OK; 40*49150/65535 ≈
                        // 29.999237, logged error ≈ 0.000763 mA.
                        double odchylka = hodnota - 49150;
                        odchylka = Math.Abs(odchylka);
                        if (odchylka < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |BAD|" + "\r\n");
                        }
                        // The output is brought back to 0 V on V5 before the block is left.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }
                    else
                    {
                        // The output goes to 0 V on V5 before the operator is asked to switch the
                        // current range.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        //Přepínáme RANGE
                        String messageBoxText = "Switch current range!";
                        String caption = "Switch current range!";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show blocks until OK is pressed, so nothing further is sent
                        // to the calibrator until the operator confirms.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        SetMaskValue(65535, 65535, 4); //range -20 + 20 mA
                        SetMaskValue(65535, 65535, 5);
                        // MA24 puts the calibrator on a current output; the span point is 20 mA
                        // and the test point 10 mA.
                        CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(4000);
                        // 20 mA is the span point, the positive end of ±20 mA.
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                        //Test ADC kontrola hodnot / 2 přesnost
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                        double hodnota = Convert.ToDouble(vysledek);
                        double sirkarozsahu = 40;
                        double ocekavanahodnota = 30;
                        double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                        String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                        double odchylka = hodnota - 49150;
                        odchylka = Math.Abs(odchylka);
                        if (odchylka < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |BAD|" + "\r\n");
                        }
                        // Back to V5 at 0 V, then the operator is told to switch back to the
                        // voltage range.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        //Přepínáme RANGE
                        messageBoxText = "Switch voltage range!";
                        caption = "Switch voltage range!";
                        button = MessageBoxButtons.OK;
                        // After this dialog the block ends and control passes to the closing
                        // sequence.
                        result = MessageBox.Show(messageBoxText, caption, button);
                    }
                }

                //Po skončení kalibrace se nastavíme defaultni rozsah.
                CalibratorSerialPort.Close();
                // Closing sequence, reached only when no step above threw: the port is closed
                // before the operator is asked to disconnect, and the disconnect is logged only
                // once that dialog is dismissed.
                String messageBoxText1 = "Disconnect calibrator!";
                String caption1 = "Disconnect calibrator";
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                DialogResult result1;
                result1 = MessageBox.Show(messageBoxText1, caption1, button1);
                TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                //Zprovozni timer cteni
                ReadingTimer.Enabled = true;
                // The port is then reopened for one short session: wait 2 s, command 0 V, wait 2
                // s, send LOC, close.
                TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                this.Refresh();
                // Open needs the port closed, which the Close above ensures; if it fails here, the
                // catch block runs and the masks and combo boxes below keep their last values.
                CalibratorSerialPort.Open();
                System.Threading.Thread.Sleep(2000);
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                this.Refresh();
                // This final session adds about 4 s of sleeps.
                System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                // LOC is the last command sent; in this method it pairs with the REM written right
                // after the first Open.
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();
                this.Refresh();
                // Indices 4 and 5 go back to the mask used by the ±10 V block, whichever block ran
                // last.
                SetMaskValue(65535, 43690, 4);     //vychozi rozsah -10 + 10 V
                SetMaskValue(65535, 43690, 5);
                // All eight range combo boxes show -10+10V afterwards, though SetMaskValue was
                // called only for indices 4 and 5.
                CbRangeAI1.Text = "-10+10V";    //Nastavíme range na defaultni
                CbRangeAI2.Text = "-10+10V";
                CbRangeAI3.Text = "-10+10V";
                CbRangeAI4.Text = "-10+10V";
                CbRangeAI5.Text = "-10+10V";
                CbRangeAI6.Text = "-10+10V";
                CbRangeAI7.Text = "-10+10V";
                CbRangeAI8.Text = "-10+10V";
                // No line break is appended after this last message.
                TbInfo.AppendText("Calibration finish!");
                this.Refresh();

            }
            catch (Exception ex)
            {
                // Catch path: the error is logged and shown in a blocking dialog, ReadingTimer is
                // enabled, and the port is closed if open. It sends neither 0 V nor LOC and
                // restores no masks or combo boxes, so calibrator and channels stay as they were
                // when the exception hit.
                TbInfo.AppendText(ex.Message + "\r\n");
                String messageBoxText1 = ex.Message;
                String caption1 = "Exception!";
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                DialogResult result1;
                result1 = MessageBox.Show(messageBoxText1, caption1, button1);
                // The timer ends up enabled whether the run succeeds or fails.
                ReadingTimer.Enabled = true;
                // The null and IsOpen guard skips Close when Open itself was the call that failed.
                if (CalibratorSerialPort != null && CalibratorSerialPort.IsOpen)
                {
                    CalibratorSerialPort.Close();
                }
            }
        }


        /// <summary>
        /// Same sequence as the method above with three visible differences: no REM after opening,
        /// a different connect message, and a ModComTool.Calib created in the ±10 V block.
        /// Commands, masks, waits, limits and the closing steps are otherwise identical, so a
        /// change to one method usually needs the same change in the other.
        /// </summary>
        void kalibrujRigolDP832A()
        {
            try
            {
                // Opening is followed only by a 300 ms pause; REM is not written here, though LOC
                // is still sent at the end.
                CalibratorSerialPort.Open();
                System.Threading.Thread.Sleep(300);
                TbInfo.AppendText("Calibrator Rigol DP832A connected..." + "\r\n");
                this.Refresh();

                if (ChBRange10_10V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, 43690, 4); //range -10 + 10 V pro AI5
                    SetMaskValue(65535, 43690, 5); //range -10 + 10 V pro AI6
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");

                    //Kalibrace na 0 V pro 10V reference
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                    // A new ModComTool.Calib is created on each pass through this block and SET is
                    // called with "U" and 5 just after the port was told to output 0 V; the object
                    // is a local and is not kept after the block.
                    ModComTool.Calib test = new ModComTool.Calib();
                    test.SET("U", 5);

                    // The 2 s wait starts only after SET returns, so any time SET takes adds to
                    // the delay before the zero point.
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota

                    //Kalibrace na +10 V pro 10V reference
                    //Nastřelíme hodnotu na kalibrátoru
                    CalibratorSerialPort.Write("OUT 1.000e+0001\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    // Same 2 s / 4 s timing around each routine as in the method above.
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota

                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +5.000e+0000\n");
                    this.Refresh();
                    System.Threading.Thread.Sleep(2000);
                    this.Refresh();
                    // As above, the check reads vysledek straight after hodnotachannelu(6); a
                    // value that cannot be converted ends the run in the catch block.
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 20;
                    double ocekavanahodnota = 15;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    // Target 49150 counts, OK below 10: a reading of 49145 gives deviation 5 and
                    // OK.
                    double odchylka = hodnota - 49150;
                    odchylka=Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // ±5 V: span 5 V, test 2.5 V, expected 7.5 of width 10; the test point again waits
                // 4 s.
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, 48059, 4); //range -5 + 5 V
                    SetMaskValue(65535, 48059, 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 5.000e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n");
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 10;
                    double ocekavanahodnota = 7.5;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                this.Refresh();
                // ±1 V: span 1 V, test 0.5 V; 0.5 + 1 = 1.5 expected of width 2.
                if (ChBRange1_1V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, (13107 * 4), 4); //52428 range -1 + 1 V
                    SetMaskValue(65535, (13107 * 4), 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 1.000e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.500e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 2;
                    double ocekavanahodnota = 1.5;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                this.Refresh();
                // ±0.5 V: span 0.5 V, test 0.25 V; expected 0.75 of width 1.
                if (ChBRange05_05V.Checked == true)
                {
                    this.Refresh();
                    SetMaskValue(65535, 56797, 4); //range -0.5 + 0.5 V
                    SetMaskValue(65535, 56797, 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 0.500e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.250e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 1;
                    double ocekavanahodnota = 0.75;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 10)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // ±0.15 V: the wider limit of 150 counts applies here as in the method above.
                if (ChBRange015_015V.Checked == true)
                {
                    SetMaskValue(65535, 61166, 4); //range -0.15 + 0.15 V
                    SetMaskValue(65535, 61166, 5);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    povolenikal();
                    offsetkalib();
                    System.Threading.Thread.Sleep(4000);

                    CalibratorSerialPort.Write("OUT 0.150e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    povolenikal();
                    spankalib();
                    System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                    //Test ADC kontrola hodnot / 2 přesnost
                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n");
                    System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                    hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                    double hodnota = Convert.ToDouble(vysledek);
                    double sirkarozsahu = 0.30;
                    double ocekavanahodnota = 0.225;
                    double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                    String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                    double odchylka = hodnota - 49150;
                    odchylka = Math.Abs(odchylka);
                    if (odchylka < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " V |BAD|" + "\r\n");
                    }
                }
                // Status-dependent current block, the same as above: a status below 2 uses the V5
                // voltage output with a 2.5 V span, otherwise the operator switches ranges and the
                // MA24 current output is used.
                if (ChBRange20_20mA.Checked == true)
                {
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64(ValueSelection.Actual, out attributes);

                    if (longvalue < 2)
                    {
                        SetMaskValue(65535, 65535, 4); //range -20 + 20 mA
                        SetMaskValue(65535, 65535, 5);
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(4000);
                        // Span 2.5 V on V5 in the status-below-2 path; the 1.25 V test point
                        // follows.
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                        //Test ADC kontrola hodnot / 2 přesnost
                        CalibratorSerialPort.Write("OUT +1.250e+0000\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                        double hodnota = Convert.ToDouble(vysledek);
                        double sirkarozsahu = 40;
                        double ocekavanahodnota = 30;
                        double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                        String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                        double odchylka = hodnota - 49150;
                        odchylka = Math.Abs(odchylka);
                        if (odchylka < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |BAD|" + "\r\n");
                        }
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }
                    else
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        //Přepínáme RANGE
                        String messageBoxText = "Switch current range!";
                        String caption = "Switch current range!";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result;
                        // Blocks until the operator presses OK.
                        result = MessageBox.Show(messageBoxText, caption, button);

                        SetMaskValue(65535, 65535, 4); //range -20 + 20 mA
                        SetMaskValue(65535, 65535, 5);
                        CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        System.Threading.Thread.Sleep(2000);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(4000);
                        // Span 20 mA on MA24, then a 10 mA test point.
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(4000); //čekáme než se ustálí hodnota
                        //Test ADC kontrola hodnot / 2 přesnost
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                        System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                        hodnotachannelu(6);       //Hodnota mereni AI6 analogoveho vstupu
                        double hodnota = Convert.ToDouble(vysledek);
                        double sirkarozsahu = 40;
                        double ocekavanahodnota = 30;
                        double absolutnichyba = ocekavanahodnota - (sirkarozsahu / 65535) * hodnota; //testovani absolutni chyby
                        String absolutnichyba2 = string.Format("{0:F6}", absolutnichyba);

                        double odchylka = hodnota - 49150;
                        odchylka = Math.Abs(odchylka);
                        if (odchylka < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + odchylka.ToString() + ", Abs.mistake: " + absolutnichyba2 + " mA |BAD|" + "\r\n");
                        }
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        //Přepínáme RANGE
                        messageBoxText = "Switch voltage range!";
                        caption = "Switch voltage range!";
                        button = MessageBoxButtons.OK;
                        result = MessageBox.Show(messageBoxText, caption, button);
                    }
                }

                //Po skončení kalibrace se nastavíme defaultni rozsah.
                CalibratorSerialPort.Close();
                // Closing steps match the method above: close, prompt to disconnect, enable
                // ReadingTimer, reopen for 0 V and LOC, then reset the masks and all eight combo
                // boxes.
                String messageBoxText1 = "Disconnect calibrator!";
                String caption1 = "Disconnect calibrator";
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                DialogResult result1;
                result1 = MessageBox.Show(messageBoxText1, caption1, button1);
                TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                //Zprovozni timer cteni
                ReadingTimer.Enabled = true;
                TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                this.Refresh();
                // Reopened for the final 0 V and LOC session; a failure here lands in the catch
                // block before the defaults below are set.
                CalibratorSerialPort.Open();
                System.Threading.Thread.Sleep(2000);
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                this.Refresh();
                System.Threading.Thread.Sleep(2000); //čekáme než se ustálí hodnota
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();
                this.Refresh();
                // Default mask for indices 4 and 5, the same one the ±10 V block uses.
                SetMaskValue(65535, 43690, 4);     //vychozi rozsah -10 + 10 V
                SetMaskValue(65535, 43690, 5);
                CbRangeAI1.Text = "-10+10V";    //Nastavíme range na defaultni
                CbRangeAI2.Text = "-10+10V";
                CbRangeAI3.Text = "-10+10V";
                CbRangeAI4.Text = "-10+10V";
                CbRangeAI5.Text = "-10+10V";
                CbRangeAI6.Text = "-10+10V";
                CbRangeAI7.Text = "-10+10V";
                CbRangeAI8.Text = "-10+10V";
                TbInfo.AppendText("Calibration finish!");
                this.Refresh();

            }
            catch (Exception ex)
            {
                // Same catch handling as above: the calibrator output and the channel ranges are
                // left as they were when the exception occurred.
                TbInfo.AppendText(ex.Message + "\r\n");
                String messageBoxText1 = ex.Message;
                String caption1 = "Exception!";
                MessageBoxButtons button1 = MessageBoxButtons.OK;
                DialogResult result1;
                result1 = MessageBox.Show(messageBoxText1, caption1, button1);
                ReadingTimer.Enabled = true;
                if (CalibratorSerialPort != null && CalibratorSerialPort.IsOpen)
                {
                    CalibratorSerialPort.Close();
                }
            }
        }

    }
}
