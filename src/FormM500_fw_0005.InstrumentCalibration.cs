using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO.Ports;
using ModComTool;

namespace Caldelio
{
    public partial class FormM500_fw_0005 : Form
    {
        #region implementace kalibrace modulu M500-ANA1
        //kalibrace M500-ANAx
        private void kalibrujCalys10()
        {
            // Exceptions from any step below, including the serial port and the I/O reads, end up
            // in the single catch at the bottom. The run stops at the first failure and skips the
            // remaining ranges.
            try
            {
                //zapnuti serioveho portu pro komunikaci s Calys 10
                CalibratorSerialPort.Open();
                // This gives the port a short settle time before the first command. "REM" then
                // puts the calibrator into remote mode, and "LOC" at the end hands control back.
                Thread.Sleep(300);
                //vypnuti vn√∫tren√≠ klavesnice clacku
                CalibratorSerialPort.Write("REM\n");
                TbInfo.AppendText("Calibrator Calys 10 connected...\r\n");
                
                // The loop runs on the UI thread and the long Thread.Sleep calls freeze the form,
                // so Refresh is called by hand to show the log text.
                this.Refresh();

                //Rozsah 10 V
                if (ChBRange10_10V.Checked == true)
                {

                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -10÷10V
                    SetMaskValue(0xFFFF, 0xAAAA, 4);   //nastavim do registru kanal1-4 hodnotu -10÷10V
                    // Each channel gets the same nibble in both mask words (0xAAAA means four
                    // channels of 0xA), so channels 1-8 are all switched to the range being
                    // calibrated.
                    SetMaskValue(0xFFFF, 0xAAAA, 5);   //nastavim do registru kanal5-8 hodnotu -10÷10V
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");   //nastavim rozsah -10÷10V
                    // The module is set to its range first and the calibrator output is then set
                    // to 0. The offset step must see 0 V at the input, not whatever value was left
                    // over.
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    // The 2 s waits let the source and the input filter settle before a
                    // calibration command. The 4 s waits after offset and span give the module
                    // time to store the result. Shortening them may calibrate against a value that
                    // has not settled.
                    Thread.Sleep(2000);//wait for change setings

                    
                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();


                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    


                    // The span point is the positive full-scale value of the range, here +10 V on
                    // the -10..+10 V range.
                    CalibratorSerialPort.Write("OUT 1.000e+0001\n");    //nastavim 10 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    // The calibration order is always offset at 0, then span at full scale. The
                    // enable call comes again before each step because every offset or span
                    // command is preceded by its own enable.
                    Thread.Sleep(4000);//wait for change setings

                    // The check point is half of positive full scale. On a bipolar range this is
                    // three quarters of the raw span, so the expected raw reading is about 0.75 ×
                    // 65535 ≈ 49151, which is written as 49150 below.
                    CalibratorSerialPort.Write("OUT +5.000e+0000\n");    //nastavim 5 V
                    this.Refresh();
                    Thread.Sleep(2000);//wait for change setings
                    this.Refresh();

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    // v1 is the full span of the range in volts (-10..+10 gives 20). v2 is the
                    // expected check value plus the negative end of the range (5 + 10 = 15).
                    double v1 = 20;
                    double v2 = 15;
                    // The reading converts as volts = raw × v1 / 65535 − 10, so the error is 5 −
                    // volts, which equals v2 − v1 / 65535 × raw. Example: raw 49150 gives 15 −
                    // 14.99962 = 0.000381 V.
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    // The deviation is in raw counts from the expected 49150. Pass means under 10
                    // counts, which is about 3 mV on this 20 V span.
                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        // "Abs.mistake" is signed despite its name. A positive value means the
                        // reading is below the expected voltage.
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }


                //Rozsah 5 V
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -5÷5V
                    SetMaskValue(0xFFFF, 0xBBBB, 4);   //nastavim do registru kanal1-4 hodnotu  -5÷5V 
                    SetMaskValue(0xFFFF, 0xBBBB, 5);   //nastavim do registru kanal5-8 hodnotu  -5÷5V
                    // The calibrator range command is V5 for all the smaller voltage ranges. Only
                    // the output value that follows changes per range.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -5÷5V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings
                    

                    //povoleni kalibrace
                    povolenikal();

                    //Offset kalibrace
                    offsetkalib();
                    

                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    // Full scale for the ±5 V range is +5 V. The 2.5 V check point then gives v1 =
                    // 10 and v2 = 2.5 + 5 = 7.5.
                    CalibratorSerialPort.Write("OUT 5.000e+0000\n");    //nastavim 5 V

                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace - nezapomenou nastavit rozsah U
                    povolenikal();

                    //Gain kalibrace
                    spankalib();


                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n");    //nastavim 2,5 V
                    // This wait before the reading is 4 s, longer than the 2 s used for the other
                    // ranges.
                    Thread.Sleep(4000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    // On a 10 V span, one count is about 0.15 mV, so the 10 count limit is about
                    // 1.5 mV.
                    double v1 = 10;
                    double v2 = 7.5;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }

                }



                //Rozsah 1V
                this.Refresh();
                // The range blocks run one after another in a fixed order for every checked box.
                // Each block sets its own module range first, so the blocks do not depend on each
                // other.
                if (ChBRange1_1V.Checked == true)
                    {
                        this.Refresh();
                        //nastavim do I/O managera registry hodnotu -1÷1V
                        SetMaskValue(0xFFFF, 0xCCCC, 4);   //nastavim do registru kanal1-4 hodnotu -1÷1V
                        SetMaskValue(0xFFFF, 0xCCCC, 5);   //nastavim do registru kanal5-8 hodnotu -1÷1V
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -1÷1V
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings
                        
                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();

                        
 
                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT 1.000e+0000\n");    //nastavim 1 V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings

                        CalibratorSerialPort.Write("OUT +0.500e+0000\n");    //nastavim 0,5 V
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        // On the ±1 V range, 0.5 V check plus 1 V offset gives v2 = 1.5 and the
                        // span gives v1 = 2. The 10 count limit here is about 0.3 mV.
                        double v1 = 2;
                        double v2 = 1.5;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        double result = mereni - 49150;
                        result = Math.Abs(result);
                        //Vystup do wizardu
                        if (result < 10)
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                        }
                }

                //Rozsah 0,5V
                this.Refresh();
                if (ChBRange05_05V.Checked == true)
                    {
                        this.Refresh();
                        //nastavim do I/O managera registry hodnotu -0,5÷0,5V
                        SetMaskValue(0xFFFF, 0xDDDD, 4);   //nastavim do registru kanal1-4 hodnotu -0,5÷0,5V
                        SetMaskValue(0xFFFF, 0xDDDD, 5);   //nastavim do registru kanal5-8 hodnotu -0,5÷0,5V
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -0,5÷0,5V
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings
 
                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();



                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT 0.500e+0000\n");    //nastavim 0,5 V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings

                        CalibratorSerialPort.Write("OUT +0.250e+0000\n");    //nastavim 0,25 V
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        // On the ±0.5 V range, v1 = 1 and v2 = 0.25 + 0.5 = 0.75. The 10 count
                        // limit is about 0.15 mV.
                        double v1 = 1;
                        double v2 = 0.75;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        double result = mereni - 49150;
                        result = Math.Abs(result);
                        //Vystup do wizardu
                        if (result < 10)
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                        }
                }

                //Rozsah 0,15V
                if (ChBRange015_015V.Checked == true)
                {
                    
                    //nastavim do I/O managera registry hodnotu -0,15÷0,15V
                    SetMaskValue(0xFFFF, 0xEEEE, 4);   //nastavim do registru kanal1-4 hodnotu -0,15÷0,15V
                    SetMaskValue(0xFFFF, 0xEEEE, 5);   //nastavim do registru kanal5-8 hodnotu -0,15÷0,15V
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -0,15÷0,15V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings
                    
                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();
                        

                    
                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT 0.150e+0000\n");    //nastavim 0,15 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    Thread.Sleep(4000);//wait for change setings

                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n");    //nastavim 0,075 V
                    Thread.Sleep(2000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    // On the ±0.15 V range, v1 = 0.3 and v2 = 0.075 + 0.15 = 0.225.
                    double v1 = 0.3;
                    double v2 = 0.225;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }

                //Rozsah 20mA

                if (ChBRange20_20mA.Checked == true)
                {
                    //kontrola proudoveho rozsahu
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    // UpdateItem must run before GetInt64, so that mStatus holds a fresh value
                    // rather than a cached one.
                    longvalue = mStatus.GetInt64(0, out attributes);

                    if (longvalue < 2)
                    {
                        //Jakmile je proud v rozsahu <-20+20 mA> tak zacne kalibrace
                        //nastavim do I/O managera registry hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 4);   //nastavim do registru kanal1-4 hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 5);   //nastavim do registru kanal5-8 hodnotu -20÷20mA      
                        // In this branch the current range is driven with voltage from the V5
                        // output. The 2.5 V full scale and 1.25 V check point correspond to 20 mA
                        // and 10 mA at the input.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -20÷20mA   (-10/10V)
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();
                        
                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n");    //nastavim 2,5 V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings

                        CalibratorSerialPort.Write("OUT +1.250e+0000\n");    //nastavim 1,25 V
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        // The span of -20..+20 mA is 40 mA. The check point is 10 mA, and 10 + 20
                        // = 30 gives v2, so the error is reported in mA.
                        double v1 = 40;
                        double v2 = 30;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        double result = mereni - 49150;
                        result = Math.Abs(result);
                        //Vystup do wizardu
                        if (result < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + result + ", Abs.mistake: " + result1 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + result + ", Abs.mistake: " + result1 + " mA |BAD|" + "\r\n");
                        }
                        // The calibrator is put back to V5 at 0 so that no output is left on the
                        // module's current input when this range is done.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }
                    else
                    {
                        //Jakmile je proud mimo rozsah <-20+20 mA> tak vypice hlaeni o prepnuti 
                        //na rozsah napeti -10/+10V
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        String message = "Switch current range!";
                        String caption = "Switch current range!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // This dialog is modal and blocks the run until the operator confirms that
                        // the current range is connected.
                        result = MessageBox.Show(message, caption, buttons);
                        //nastavim do I/O managera registry hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 4);   //nastavim do registru kanal1-4 hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 5);   //nastavim do registru kanal5-8 hodnotu -20÷20mA
                        // MA24 selects the calibrator current output. From here on, OUT values are
                        // in mA, so +2.0e+01 is 20 mA.
                        CalibratorSerialPort.Write("RANGE_OUT MA24\n");    //nastavim rozsah -20÷20mA
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();

                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n");    //nastavim +20 mA
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");    //nastavim +10 mA
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        double v1 = 40;
                        double v2 = 30;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        // This uses the name deviation instead of result because result is already
                        // declared as a DialogResult in this branch.
                        double deviation = mereni - 49150;
                        deviation = Math.Abs(deviation);
                        //Vystup do wizardu
                        if (deviation < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + deviation + ", Abs.mistake: " + result1 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + deviation + ", Abs.mistake: " + result1 + " mA |BAD|" + "\r\n");
                        }

                        // The output is returned to voltage at 0 before the prompt, so the
                        // operator rewires with no current flowing.
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        message = "Switch voltage range!";
                         caption = "Switch voltage range!";
                         buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);

                    }

                    
                }
                

                // The port is closed before the dialog so that the operator can unplug the
                // calibrator without an open handle.
                CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom
                
                
    
                //po skonceni kalibrace vola messagebox o uzavreni portu s kalibratorem
                {
                    String message = "Disconnect calibrator!";
                    String caption = "Disconnect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                    // The reading timer is turned back on only here and in the catch. It has to
                    // stay off during calibration, or its polling would compete with the
                    // calibration reads.
                    ReadingTimer.Enabled = true;
                    TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                    this.Refresh();
                    // The port is reopened after the operator confirms the disconnect. This drives
                    // the output to 0 and returns the calibrator to local mode, so it is left in a
                    // passive state.
                    CalibratorSerialPort.Open(); //zapne znivo port pro komunikaci s kalibratorem
                    Thread.Sleep(2000);//wait for change setings
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");//nastavi vystup 0
                    this.Refresh();
                    Thread.Sleep(2000);//wait for change setings
                    CalibratorSerialPort.Write("LOC\n");//nastavi lokalni rezim kalibratoru
                    CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom
                    this.Refresh();
                    
                }

                //Nastavi hodnotu v I/O manageru na -10÷10V
                SetMaskValue(0xFFFF, 0xAAAA, 4);   //nastavim do registru kanal1-4 hodnotu -10÷10V
                SetMaskValue(0xFFFF, 0xAAAA, 5);   //nastavim do registru kanal5-8 hodnotu -10÷10V   
                CbRangeAI1.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V    
                CbRangeAI2.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI3.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI4.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI5.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI6.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI7.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI8.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                
                // No line break is appended here, so the next log text continues on the same line.
                TbInfo.AppendText("Calibration finish!");
                this.Refresh();
            }

            catch (Exception mi)// hodnotu z exception
            {
                // The exception message goes to both the log and a dialog. The timer is turned
                // back on so that live reading resumes after a failed run.
                TbInfo.AppendText(mi.Message + "\r\n");
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");//nastavi vystup 0
                        CalibratorSerialPort.Write("LOC\n");//nastavi lokalni rezim kalibratoru
                    }
                    catch (Exception) { }
                    CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom
                }

                //vyvola hlaeni o chybe systemovaho
                String message = mi.Message;
                String caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
                
            }

            
        }

        
        #endregion

        /// <summary>
        /// This follows the same sequence, checks and limits as the Calys 10 routine, but there is
        /// no REM or LOC handshake at the start.
        /// </summary>
        private void kalibrujRigolDP832A()
        {
            try
            {
                //zapnuti serioveho portu pro komunikaci s kalibratorem
                CalibratorSerialPort.Open();
                Thread.Sleep(300);
                TbInfo.AppendText("Calibrator Rigol DP832A connected...\r\n");

                this.Refresh();

                //Rozsah 10 V
                if (ChBRange10_10V.Checked == true)
                {

                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -10÷10V
                    SetMaskValue(0xFFFF, 0xAAAA, 4);   //nastavim do registru kanal1-4 hodnotu -10÷10V
                    SetMaskValue(0xFFFF, 0xAAAA, 5);   //nastavim do registru kanal5-8 hodnotu -10÷10V
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");   //nastavim rozsah -10÷10V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V


                    // A Calib is created and its SET is called with "U" and 5 in the ±10 V block
                    // only. The other ranges here do not call it.
                    Calib c = new Calib();
                    c.SET("U", 5);
                    Thread.Sleep(2000);//wait for change setings


                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();


                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings



                    CalibratorSerialPort.Write("OUT 1.000e+0001\n");    //nastavim 10 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    Thread.Sleep(4000);//wait for change setings

                    CalibratorSerialPort.Write("OUT +5.000e+0000\n");    //nastavim 5 V
                    this.Refresh();
                    Thread.Sleep(2000);//wait for change setings
                    this.Refresh();

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    double v1 = 20;
                    double v2 = 15;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }


                //Rozsah 5 V
                if (ChBRange5_5V.Checked == true)
                {
                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -5÷5V
                    SetMaskValue(0xFFFF, 0xBBBB, 4);   //nastavim do registru kanal1-4 hodnotu  -5÷5V
                    SetMaskValue(0xFFFF, 0xBBBB, 5);   //nastavim do registru kanal5-8 hodnotu  -5÷5V
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -5÷5V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings


                    //povoleni kalibrace
                    povolenikal();

                    //Offset kalibrace
                    offsetkalib();


                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT 5.000e+0000\n");    //nastavim 5 V

                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace - nezapomenou nastavit rozsah U
                    povolenikal();

                    //Gain kalibrace
                    spankalib();


                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT +2.500e+0000\n");    //nastavim 2,5 V
                    Thread.Sleep(4000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    double v1 = 10;
                    double v2 = 7.5;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }

                }



                //Rozsah 1V
                this.Refresh();
                if (ChBRange1_1V.Checked == true)
                {
                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -1÷1V
                    SetMaskValue(0xFFFF, 0xCCCC, 4);   //nastavim do registru kanal1-4 hodnotu -1÷1V
                    SetMaskValue(0xFFFF, 0xCCCC, 5);   //nastavim do registru kanal5-8 hodnotu -1÷1V
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -1÷1V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();



                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT 1.000e+0000\n");    //nastavim 1 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    Thread.Sleep(4000);//wait for change setings

                    CalibratorSerialPort.Write("OUT +0.500e+0000\n");    //nastavim 0,5 V
                    Thread.Sleep(2000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    double v1 = 2;
                    double v2 = 1.5;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }

                //Rozsah 0,5V
                this.Refresh();
                if (ChBRange05_05V.Checked == true)
                {
                    this.Refresh();
                    //nastavim do I/O managera registry hodnotu -0,5÷0,5V
                    SetMaskValue(0xFFFF, 0xDDDD, 4);   //nastavim do registru kanal1-4 hodnotu -0,5÷0,5V
                    SetMaskValue(0xFFFF, 0xDDDD, 5);   //nastavim do registru kanal5-8 hodnotu -0,5÷0,5V
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -0,5÷0,5V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();



                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT 0.500e+0000\n");    //nastavim 0,5 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    Thread.Sleep(4000);//wait for change setings

                    CalibratorSerialPort.Write("OUT +0.250e+0000\n");    //nastavim 0,25 V
                    Thread.Sleep(2000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    double v1 = 1;
                    double v2 = 0.75;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 10)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }

                //Rozsah 0,15V
                if (ChBRange015_015V.Checked == true)
                {

                    //nastavim do I/O managera registry hodnotu -0,15÷0,15V
                    SetMaskValue(0xFFFF, 0xEEEE, 4);   //nastavim do registru kanal1-4 hodnotu -0,15÷0,15V
                    SetMaskValue(0xFFFF, 0xEEEE, 5);   //nastavim do registru kanal5-8 hodnotu -0,15÷0,15V
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -0,15÷0,15V
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Offset kalibrace
                    offsetkalib();



                    //wait for 4 second
                    Thread.Sleep(4000);//wait for change setings
                    CalibratorSerialPort.Write("OUT 0.150e+0000\n");    //nastavim 0,15 V
                    Thread.Sleep(2000);//wait for change setings

                    //povoleni kalibrace
                    povolenikal();
                    //Gain kalibrace
                    spankalib();

                    Thread.Sleep(4000);//wait for change setings

                    CalibratorSerialPort.Write("OUT +0.0750e+0000\n");    //nastavim 0,075 V
                    Thread.Sleep(2000);//wait for change setings

                    //nacitani hodnot z kanalu
                    hodnotachannelu(6);//hodnotu AI1
                    double mereni = Convert.ToDouble(vysledek);

                    double v1 = 0.3;
                    double v2 = 0.225;
                    double vysledek1 = v2 - (v1 / 65535 * mereni);
                    string result1 = string.Format("{0:F6}", vysledek1);

                    double result = mereni - 49150;
                    result = Math.Abs(result);
                    //Vystup do wizardu
                    if (result < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + result + ", Abs.mistake: " + result1 + " V |BAD|" + "\r\n");
                    }
                }

                //Rozsah 20mA
                if (ChBRange20_20mA.Checked == true)
                {
                    //kontrola proudoveho rozsahu
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    // As in the Calys routine, a value below 2 takes the voltage-source path. Any
                    // other value asks for the current range.
                    longvalue = mStatus.GetInt64(0, out attributes);

                    if (longvalue < 2)
                    {
                        //Jakmile je proud v rozsahu <-20+20 mA> tak zacne kalibrace
                        //nastavim do I/O managera registry hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 4);   //nastavim do registru kanal1-4 hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 5);   //nastavim do registru kanal5-8 hodnotu -20÷20mA      
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");    //nastavim rozsah -20÷20mA   (-10/10V)
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();

                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT 2.500e+0000\n");    //nastavim 2,5 V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings

                        CalibratorSerialPort.Write("OUT +1.250e+0000\n");    //nastavim 1,25 V
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        double v1 = 40;
                        double v2 = 30;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        double result = mereni - 49150;
                        result = Math.Abs(result);
                        //Vystup do wizardu
                        if (result < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + result + ", Abs.mistake: " + result1 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + result + ", Abs.mistake: " + result1 + " mA |BAD|" + "\r\n");
                        }
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                    }
                    else
                    {
                        //Jakmile je proud mimo rozsah <-20+20 mA> tak vypice hlaeni o prepnuti 
                        //na rozsah napeti -10/+10V
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                        String message = "Switch current range!";
                        String caption = "Switch current range!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        //nastavim do I/O managera registry hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 4);   //nastavim do registru kanal1-4 hodnotu -20÷20mA
                        SetMaskValue(0xFFFF, 0xFFFF, 5);   //nastavim do registru kanal5-8 hodnotu -20÷20mA
                        CalibratorSerialPort.Write("RANGE_OUT MA24\n");    //nastavim rozsah -20÷20mA
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");  //nastavim 0  V
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Offset kalibrace
                        offsetkalib();

                        //wait for 4 second
                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT +2.0000e+0001\n");    //nastavim +20 mA
                        Thread.Sleep(2000);//wait for change setings

                        //povoleni kalibrace
                        povolenikal();
                        //Gain kalibrace
                        spankalib();

                        Thread.Sleep(4000);//wait for change setings
                        CalibratorSerialPort.Write("OUT +1.0000e+0001\n");    //nastavim +10 mA
                        Thread.Sleep(2000);//wait for change setings

                        //nacitani hodnot z kanalu
                        hodnotachannelu(6);//hodnotu AI1
                        double mereni = Convert.ToDouble(vysledek);

                        double v1 = 40;
                        double v2 = 30;
                        double vysledek1 = v2 - (v1 / 65535 * mereni);
                        string result1 = string.Format("{0:F6}", vysledek1);

                        double deviation = mereni - 49150;
                        deviation = Math.Abs(deviation);
                        //Vystup do wizardu
                        if (deviation < 10)
                        {
                            TbInfo.AppendText("Range: -20+20 mA, Deviation: " + deviation + ", Abs.mistake: " + result1 + " mA |OK|" + "\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + deviation + ", Abs.mistake: " + result1 + " mA |BAD|" + "\r\n");
                        }

                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");

                        message = "Switch voltage range!";
                        caption = "Switch voltage range!";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);

                    }


                }

                

                // The port closes before the disconnect prompt and reopens afterwards only to set
                // 0 and send LOC.
                CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom



                //po skonceni kalibrace vola messagebox o uzavreni portu s kalibratorem
                {
                    String message = "Disconnect calibrator!";
                    String caption = "Disconnect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrator disconnected!" + "\r\n");
                    ReadingTimer.Enabled = true;
                    TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                    this.Refresh();
                    CalibratorSerialPort.Open(); //zapne znivo port pro komunikaci s kalibratorem
                    Thread.Sleep(2000);//wait for change setings
                    CalibratorSerialPort.Write("OUT +0.0000e+0000\n");//nastavi vystup 0
                    this.Refresh();
                    Thread.Sleep(2000);//wait for change setings
                    CalibratorSerialPort.Write("LOC\n");//nastavi lokalni rezim kalibratoru
                    CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom
                    this.Refresh();

                }

                //Nastavi hodnotu v I/O manageru na -10÷10V
                SetMaskValue(0xFFFF, 0xAAAA, 4);   //nastavim do registru kanal1-4 hodnotu -10÷10V
                SetMaskValue(0xFFFF, 0xAAAA, 5);   //nastavim do registru kanal5-8 hodnotu -10÷10V   
                CbRangeAI1.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V    
                CbRangeAI2.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI3.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI4.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI5.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI6.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI7.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V
                CbRangeAI8.Text = "-10+10V";  //nastavim pro textboxy stav rozsahu na -10+10V

                TbInfo.AppendText("Calibration finish!");
                this.Refresh();
            }

            catch (Exception mi)// hodnotu z exception
            {
                TbInfo.AppendText(mi.Message + "\r\n");
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("OUT +0.0000e+0000\n");//nastavi vystup 0
                        CalibratorSerialPort.Write("LOC\n");//nastavi lokalni rezim kalibratoru
                    }
                    catch (Exception) { }
                    CalibratorSerialPort.Close();//uzavre port mezi PC a kalibratorom
                }

                //vyvola hlaeni o chybe systemovaho
                String message = mi.Message;
                String caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // This turns the reading timer back on after a failure, the same as at the end of
                // a successful run.
                ReadingTimer.Enabled = true;

            }


        }

    }
}
