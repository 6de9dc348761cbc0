/*
 * Calibrates a module's analog input ranges against an external calibrator, one range for each
 * ticked checkbox. For each range it writes a mask value to indexes 4 and 5, sources zero and runs
 * povolenikal then offsetkalib, sources full scale and runs povolenikal then spankalib, and
 * finally sources half scale and logs how far hodnotachannelu(6) lands from 49150 counts.
 * kalibrujCalys75 sends SCPI-style text over CalibratorSerialPort and first checks EEPROM init
 * mode; kalibrujnove drives a ModComTool.Calib object and ends with writealltoeeprom. The helpers
 * share the fields vysledek, longvalue and attributes, so their calls must stay in sequence on one
 * thread.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using System.Net.Sockets;

namespace Caldelio
{
    #region FormM500_fw_0005
    public partial class FormM500_fw_0005 : Form
    {
        #endregion




        /// <summary>
        /// Runs on the calling thread throughout: Thread.Sleep blocks it, so the explicit Refresh
        /// calls are what repaint TbInfo between steps. ReadingTimer is off for the whole run, so
        /// periodic reads do not touch the module while calibration commands are written.
        /// </summary>
        void kalibrujCalys75()
        {
            try
            {
                const int delkapovoleni = 3000;
                const int delkakalibrace = 3000;
                ReadingTimer.Enabled = false;
                Refresh();
                // iniceprom writes the init request, and readiniceprom reads the status back into
                // vysledek as a string. The check below depends on that order.
                iniceprom();
                readiniceprom();
                Refresh();

                // Init mode is taken from bit 1024 of the read-back value. For example, "1040"
                // gives 1040 & 1024 = 1024, so the run goes ahead, while "16" gives 0 and goes to
                // the failure branch. Non-numeric text makes Convert.ToInt32 throw, which lands in
                // the catch.
                if((Convert.ToInt32(vysledek) & 1024) >0) {
                    TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                        string message = "Connect calibrator on clips AI1 - AGND";
                        string caption = "Connect calibrator";
                       
                       MessageBoxButtons buttons = MessageBoxButtons.OK;
                       DialogResult result;

                            // MessageBox.Show blocks until OK is pressed, so the port is opened
                            // only after the operator has confirmed the wiring. The returned
                            // result is not inspected.
                            result = MessageBox.Show(message, caption, buttons);


                            // The port stays open for all ranges and is closed only after the last
                            // one. An exception on the way skips that Close, and the catch block
                            // closes the port instead.
                            CalibratorSerialPort.Open();

                            // Gives the port a short pause after opening before the first command
                            // is written.
                            Thread.Sleep(300);
                                // REM and the display command here are paired with DISP:LIGH OFF
                                // and LOC, which are sent when the run ends.
                                CalibratorSerialPort.Write("REM\n");
                                CalibratorSerialPort.Write("DISP:LIGH ON \n");


                        TbInfo.AppendText("Calibrator connected...\r\n");
                       Refresh();



                    // The range blocks are independent and run top to bottom, so several ticked
                    // ranges are calibrated one after another. Each block rewrites the mask first,
                    // so the order of the blocks does not carry a mask from one range to the next.
                    if (ChBRange10_10V.Checked == true)
                    {
                        Refresh();

                        // 43690 is the mask used for ±10 V, and it is also the value restored at
                        // the end, where the range combos are set to "-10+10V". The same value
                        // always goes to both index 4 and index 5.
                        SetMaskValue(65535, 43690, 4);
                        SetMaskValue(65535, 43690, 5);




                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                        // delkapovoleni lets the calibrator output settle before the module samples it.
                        // delkakalibrace gives the module time to finish the calibration step before the
                        // source changes. Shortening either can make the module calibrate on a
                        // value that is still moving.
                        Thread.Sleep(delkapovoleni);
                        // Every offsetkalib and spankalib in this file comes right after
                        // povolenikal. Keep that pairing when adding a step.
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(delkakalibrace);
                        
                        // Full-scale point for the span step.
                        CalibratorSerialPort.Write("SOUR:VOLT 10.0\n");
                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(delkakalibrace);

                        // Check point at half of positive full scale. It only measures, so there
                        // is no povolenikal or calibration call here.
                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n");
                        Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double result1 = Convert.ToDouble(vysledek);
                        double nominal1 = 20;
                        double spratas1 = 15;
                        // Maps the count onto a 0..nominal scale, where nominal is the full span
                        // (20 for ±10 V), and subtracts it from spratas, which is the expected
                        // position of +5 V on that scale (5 + 10 = 15). Division and
                        // multiplication run left to right. A count of 49150 gives 15 -
                        // 20/65535*49150 = 15 - 14.999619 = 0.000381.
                        double Abs1 = spratas1 - nominal1 / 65535 * result1;
                        string Ab1Str = string.Format("{0:F6}", Abs1);
                        // Deviation in raw counts. In every range spratas/nominal is 0.75, and
                        // 0.75 × 65535 = 49151.25, which is why the same 49150 reference is used
                        // throughout. A reading of 49158 gives 8, which passes the limit of 10.
                        double diff = result1-49150;
                        diff = Math.Abs(diff);
                        if (diff < 10)
                        {
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab1Str + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab1Str + " V |BAD|\r\n");
                        }
                        Refresh();
                    }

                    if (ChBRange5_5V.Checked == true)
                    {
                        // 48059 is the mask for ±5 V.
                        SetMaskValue(65535, 48059, 4);
                        SetMaskValue(65535, 48059, 5);

                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(delkakalibrace);

                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n");
                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(delkakalibrace);

                        // Half-scale check for ±5 V: 7.5/10 gives the same 0.75 ratio, so the
                        // 49150 reference and the limit of 10 counts carry over.
                        CalibratorSerialPort.Write("SOUR:VOLT 2.5\n");
                        Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double result22 = Convert.ToDouble(vysledek);
                        double nominal2 = 10;
                        double spratas2 = 7.5;
                        double Abs2 = spratas2 - nominal2 / 65535 * result22;
                        string Ab2Str = string.Format("{0:F6}", Abs2);
                        double diff = result22 - 49150;
                        diff = Math.Abs(diff);
                        if (diff < 10)
                        {
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab2Str + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab2Str + " V |BAD|\r\n");
                        }
                    }

                    Refresh();

                    if (ChBRange1_1V.Checked == true)
                    {
                        //-1+1 V => 52428

                        SetMaskValue(65535, 52428, 4);
                        SetMaskValue(65535, 52428, 5);

                        // The calibrator drops to its 2V range for the sub-volt ranges, which
                        // keeps the sourced values inside its range.
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(delkakalibrace);


                     
                        
                        CalibratorSerialPort.Write("SOUR:VOLT 1.0\n");
                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(delkakalibrace);

                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n");
                        Thread.Sleep(delkapovoleni);
                        // Check at 0.5 V. The ratio 1.5/2 = 0.75 keeps 49150 as the expected
                        // count.
                        hodnotachannelu(6);
                        double result3 = Convert.ToDouble(vysledek);
                        double nominal3 = 2;
                        double spratas3 = 1.5;
                        double Abs3 = spratas3 - nominal3 / 65535 * result3;
                        string Ab3Str = string.Format("{0:F6}", Abs3);
                        double diff = result3 - 49150;
                        diff = Math.Abs(diff);
                        if (diff < 10)
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab3Str + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab3Str + " V |BAD|\r\n");
                        }
                        Refresh();
                    }

                    if (ChBRange05_05V.Checked == true)
                    {
                        //-0.5+0.5 V 56797

                        SetMaskValue(65535, 56797, 4);
                        SetMaskValue(65535, 56797, 5);

                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        // Same zero/full/half sequence, with a 0.5 V span point and a 0.25 V check
                        // point.
                        Thread.Sleep(delkakalibrace);

                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n");
                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.25\n");

                        Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double result4 = Convert.ToDouble(vysledek);
                        double nominal4 = 1;
                        double spratas4 = 0.75;

                        double Abs4 = spratas4 - nominal4 / 65535 * result4;
                        string Ab4Str = string.Format("{0:F6}", Abs4);
                        double diff = result4 - 49150;
                        diff = Math.Abs(diff);
                        if (diff < 10)
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab4Str + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab4Str + " V |BAD|\r\n");
                        }
                        Refresh();
                    }

                    if (ChBRange015_015V.Checked == true)
                    {
                        //-0.15+0.15 V 61166

                        SetMaskValue(65535, 61166, 4);
                        SetMaskValue(65535, 61166, 5);

                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        Thread.Sleep(delkakalibrace);

                        // Full-scale 0.15 V span point, still sourced on the 2V range.
                        CalibratorSerialPort.Write("SOUR:VOLT 0.15\n");
                        Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        Thread.Sleep(delkakalibrace);

                        //tady zmena range
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 100mV\n");
                        // Only the 0.075 V check point is sourced on the 100mV range; both
                        // calibration points above used 2V. The range is set back to 20V in the
                        // next block or at the end.
                        CalibratorSerialPort.Write("SOUR:VOLT 0.075\n");

                        Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double result5 = Convert.ToDouble(vysledek);
                        double nominal5 = 0.3;
                        double spratas5 = 0.225;

                        double Abs5 = spratas5 - nominal5 / 65535 * result5;
                        string Ab5Str = string.Format("{0:F6}", Abs5);
                        double diff = result5 - 49150;
                        diff = Math.Abs(diff);
                        // This range allows 150 counts instead of 10. Its nominal span is 0.3, so
                        // 150 counts is about 0.3/65535*150 ≈ 0.00069 V.
                        if (diff < 150)
                        {
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab5Str + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab5Str + " V |BAD|\r\n");
                        }
                        Refresh();
                    }

                    if (ChBRange20_20mA.Checked == true)
                    {
                        // Reads the status of the item registered under 2 into longvalue. A value
                        // below 2 takes the voltage path; anything else takes the current path,
                        // with operator prompts for switching.
                        CreateAndRegisterVariables(2);
                        mDriver.UpdateItem(mStatusItem);
                        longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };
                        if (longvalue < 2) //range is voltage
                        {
                            // Both the voltage and the current path use the mask 65535.
                            SetMaskValue(65535, 65535, 4);
                            SetMaskValue(65535, 65535, 5);

                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                            Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            Thread.Sleep(delkakalibrace);

                            CalibratorSerialPort.Write("SOUR:VOLT 2.5\n");
                            Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();
                            Thread.Sleep(delkakalibrace);
                            //tady zmena range

                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                            // The check point 1.25 V is sourced on the 2V range. nominal 40 and
                            // spratas 30 keep the 0.75 ratio, so a count of 49150 gives 30 -
                            // 40/65535*49150 ≈ 0.000763.
                            CalibratorSerialPort.Write("SOUR:VOLT 1.25\n");

                            Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            double result66 = Convert.ToDouble(vysledek);
                            double nominal66 = 40;
                            double spratas66 = 30;

                            double Abs66 = spratas66 - nominal66 / 65535 * result66;
                            string Ab66Str = string.Format("{0:F6}", Abs66);
                            double diff = result66 - 49150;
                            diff = Math.Abs(diff);

                            if (diff < 10)
                            {
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab66Str + " mA |OK|\r\n");
                            }
                            else
                            {
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab66Str + " mA |BAD|\r\n");
                            }
                            Refresh();

                            // Leaves the calibrator at 0 V on the 20V range before the next step
                            // or the closing sequence.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        }
                        else
                        {
                            // The source goes to 0 V before the operator is asked to switch
                            // anything.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                            string messageRange = "Switch current range!";
                            string captionRange = "Switch current range!";

                            MessageBoxButtons buttonsRange = MessageBoxButtons.OK;
                            DialogResult resultRange;

                            resultRange = MessageBox.Show(messageRange, captionRange, buttonsRange);


                            SetMaskValue(65535, 65535, 4);
                            SetMaskValue(65535, 65535, 5);

                            // Current values are sent in amperes: 0.02 is 20 mA at full scale and
                            // 0.01 is 10 mA at half scale.
                            CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                            CalibratorSerialPort.Write("SOUR:CURR 0.0\n");

                            Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            Thread.Sleep(delkakalibrace);

                            CalibratorSerialPort.Write("SOUR:CURR 0.02\n");
                            Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();
                            Thread.Sleep(delkakalibrace);

                            CalibratorSerialPort.Write("SOUR:CURR 0.01\n");

                            

                            Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            double result67 = Convert.ToDouble(vysledek);
                            double nominal67 = 40;
                            double spratas67 = 30;

                            double Abs67 = spratas67 - nominal67 / 65535 * result67;
                            string Ab67Str = string.Format("{0:F6}", Abs67);
                            double diff = result67 - 49150;
                            diff = Math.Abs(diff);

                            // The current check allows 50 counts, against 10 on the voltage path
                            // above.
                            if (diff < 50)
                            {
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab67Str + " mA |OK|\r\n");
                            }
                            else
                            {
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab67Str + " mA |BAD|\r\n");
                            }
                            Refresh();

                            //výkon na kanálu v napětí nastavit na 0 V
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                            messageRange = "Switch voltage range!";
                            captionRange = "Switch voltage range!";

                            buttonsRange = MessageBoxButtons.OK;


                            resultRange = MessageBox.Show(messageRange, captionRange, buttonsRange);
                        }

                    }

                    // Closed here after all ranges. The port was opened even if no range was
                    // ticked, so it is closed in that case too.
                    CalibratorSerialPort.Close();
                    string message2 = "Disconnect calibrator!";
                    string caption2 = "Disconnect calibrator";
                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2;
                    result2 = MessageBox.Show(message2, caption2, buttons2);

                    TbInfo.AppendText("Calibrator disconnected!\r\n");
                    ReadingTimer.Enabled = true;

                    TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");

                    Refresh();
                    // The port is reopened after the disconnect prompt, only to drive the output
                    // to 0 V and hand control back with LOC. The 2000 ms pause comes before the
                    // first command.
                    CalibratorSerialPort.Open();
                    Thread.Sleep(2000);

                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                    CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");

                  
                    Refresh();
                    Thread.Sleep(delkapovoleni);
                    

                    CalibratorSerialPort.Write("DISP:LIGH OFF\n");
                    CalibratorSerialPort.Write("LOC\n");
                    CalibratorSerialPort.Close();

                    Refresh();

                    // Leaves the module on the ±10 V mask, and the eight AI range combos are set
                    // to text that matches it.
                    SetMaskValue(65535, 43690, 4);
                    SetMaskValue(65535, 43690, 5);

                    CbRangeAI1.Text = "-10+10V";
                    CbRangeAI2.Text = "-10+10V";
                    CbRangeAI3.Text = "-10+10V";
                    CbRangeAI4.Text = "-10+10V";
                    CbRangeAI5.Text = "-10+10V";
                    CbRangeAI6.Text = "-10+10V";
                    CbRangeAI7.Text = "-10+10V";
                    CbRangeAI8.Text = "-10+10V";

                    // The timer was just enabled above; it is turned off again so the address
                    // write below does not overlap a periodic read. The end of the try block
                    // enables it again.
                    ReadingTimer.Enabled = false;

                    SetMaskValue(1, 1, 2);

                    CreateAndRegisterVariables(3);
                    mDriver.UpdateItem(mStatusItem);
                    // This read fills attributes, which the write below reuses. The value itself
                    // is replaced on the next line.
                    longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };
                    // br goes into the high byte and the new address into the low byte. For
                    // example, with br = 3 and "12" the result is 3×256 + 12 = 780.
                    // Convert.ToInt16 throws on non-numeric text or text outside -32768..32767,
                    // and the catch then logs the message.
                    longvalue = (br<<8) + Convert.ToInt16(CbNewAddress.Text);
                    mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.None);        //zapíše do komunikační proměnné hodnotu z UI;
                    mDriver.WriteItem(mStatusItem);        //  zapíše 
                            



                }
                else
                {
                    // Init bit clear: the calibrator is never opened and no range or address is
                    // touched. Only the timer is restored below.
                    string message = "Initialization failure";
                    string caption = "Initialization";
                   
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);


                    TbInfo.AppendText("Must set init mode!\r\n");
                    TbInfo.AppendText("Calibration break!\r\n");
                }
                Refresh();
                // Reached on both the success path and the init-failure path, so reading always
                // resumes when no exception occurs.
                ReadingTimer.Enabled = true;

            }
            catch (Exception ex)
            {
                // Any exception ends the run early, with the range masks and the calibrator in
                // whatever state they were in at that moment. The catch closes the port if it is
                // open, logs, shows the message and restarts reading.
                if (CalibratorSerialPort.IsOpen) CalibratorSerialPort.Close();
                TbInfo.AppendText(ex.Message + "\r\n");
                string message = ex.Message;
                string caption = "Exception!";

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);

                ReadingTimer.Enabled = true;
            }

       }




        /// <summary>
        /// Runs the same range sequence as kalibrujCalys75, but drives the source through
        /// kalibrator.SET and adds no pauses beyond those inside povolenikal and offsetkalib. There
        /// is no init check, no ReadingTimer handling and no try block, so an exception leaves the
        /// method before the mask restore and writealltoeeprom.
        /// </summary>
        void kalibrujnove()
        {
            // Without the ±10 V range the first run makes the calibrator object here.
            if (kalibrator == null && ChBRange10_10V.Checked == false) kalibrator = new ModComTool.Calib();
            if (ChBRange10_10V.Checked == true)
            {
                this.Refresh();
                

                SetMaskValue(65535, 43690, 4);
                SetMaskValue(65535, 43690, 5);


                // The calibrator object is created on each run in the ±10 V branch. The other
                // branches use whatever kalibrator already holds.
                kalibrator = new ModComTool.Calib();

                // Any SET that returns false jumps to errex. All remaining ranges are skipped, and
                // the method goes on to the error prompt and the common ending.
                if (kalibrator.SET("U", 0) == false) goto errex;
                povolenikal();
                offsetkalib();


                if (kalibrator.SET("U", 10) == false) goto errex; 
                povolenikal();
                spankalib();

                if (kalibrator.SET("U", 5) == false) goto errex; 
                hodnotachannelu(6);
                double result1 = Convert.ToDouble(vysledek);

                double nominal1 = 20;
                double spratas1 = 15;

                double Abs1 = spratas1 - nominal1 / 65535 * result1;
        

                string Ab1Str = string.Format("{0:F6}", Abs1);

                double diff = result1 - 49150;
                diff = Math.Abs(diff);
                // The pass limits here are 10, 30, 60, 60, 150 and 60 counts for the six ranges,
                // which differ from kalibrujCalys75 for several ranges.
                if (diff < 10)
                {
                    TbInfo.AppendText("Range: -10+10 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab1Str + " V |OK|\r\n");
                }
                else
                {
                    TbInfo.AppendText("Range: -10+10 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab1Str + " V |BAD|\r\n");
                }
            }

            if (ChBRange5_5V.Checked == true)
            {
                this.Refresh();

                SetMaskValue(65535, 48059, 4);
                SetMaskValue(65535, 48059, 5);

                // This SET uses the instance created in the ±10 V branch, or one left from an
                // earlier run (or made at the start of the first).
                if (kalibrator.SET("U", 0) == false) goto errex;
                povolenikal();
                offsetkalib();


                if (kalibrator.SET("U", 5) == false) goto errex; 
                povolenikal();
                spankalib();

                if (kalibrator.SET("U", 2.5) == false) goto errex; 
                hodnotachannelu(6);
                double result2 = Convert.ToDouble(vysledek);

                double nominal2 = 10;
                double spratas2 = 7.5;

                double Abs2 = spratas2 - nominal2 / 65535 * result2;

                string Ab2Str = string.Format("{0:F6}", Abs2);
                double diff = result2 - 49150;
                diff = Math.Abs(diff);
                // ±5 V allows 30 counts here, against 10 in kalibrujCalys75.
                if (diff < 30)
                {
                    TbInfo.AppendText("Range: -5+5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab2Str + " V |OK|\r\n");
                }
                else
                {
                    TbInfo.AppendText("Range: -5+5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab2Str + " V |BAD|\r\n");
                }
            }

            this.Refresh();

            if (ChBRange1_1V.Checked == true)
            {
                //-1+1 V => 52428
                this.Refresh();

                SetMaskValue(65535, 52428, 4);
                SetMaskValue(65535, 52428, 5);

                if (kalibrator.SET("U", 0) == false) goto errex;
                povolenikal();
                offsetkalib();


                if (kalibrator.SET("U", 1) == false) goto errex; 
                povolenikal();
                spankalib();

                if (kalibrator.SET("U", 0.5) == false) goto errex; 
                hodnotachannelu(6);
                double result3 = Convert.ToDouble(vysledek);

                double nominal3 = 2;
                double spratas3 = 1.5;
                double Abs3 = spratas3 - nominal3 / 65535 * result3;
                string Ab3Str = string.Format("{0:F6}", Abs3);
                double diff = result3 - 49150;
                diff = Math.Abs(diff);
                // ±1 V allows 60 counts.
                if (diff < 60)
                {
                    TbInfo.AppendText("Range: -1+1 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab3Str + " V |OK|\r\n");
                }
                else
                {
                    TbInfo.AppendText("Range: -1+1 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab3Str + " V |BAD|\r\n");
                }
            }

            this.Refresh();

            if (ChBRange05_05V.Checked == true)
            {
                //-0.5+0.5 V 56797
                this.Refresh();
                SetMaskValue(65535, 56797, 4);
                SetMaskValue(65535, 56797, 5);

                if (kalibrator.SET("U", 0) == false) goto errex;
                povolenikal();
                offsetkalib();


                if (kalibrator.SET("U", 0.5) == false) goto errex; 
                povolenikal();
                spankalib();

                if (kalibrator.SET("U", 0.25) == false) goto errex; 
                hodnotachannelu(6);
                double result4 = Convert.ToDouble(vysledek);

                double nominal4 = 1;
                double spratas4 = 0.75;

                double Abs4 = spratas4 - nominal4 / 65535 * result4;
                string Ab4Str = string.Format("{0:F6}", Abs4);
                double diff = result4 - 49150;
                diff = Math.Abs(diff);
                // ±0.5 V allows 60 counts.
                if (diff < 60)
                {
                    TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab4Str + " V |OK|\r\n");
                }
                else
                {
                    TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab4Str + " V |BAD|\r\n");
                }
            }

            if (ChBRange015_015V.Checked == true)
            {
                //-0.15+0.15 V 61166

                SetMaskValue(65535, 61166, 4);
                SetMaskValue(65535, 61166, 5);

                if (kalibrator.SET("U", 0) == false) goto errex;
                povolenikal();
                offsetkalib();



                if (kalibrator.SET("U", 0.15) == false) goto errex; 
                povolenikal();
                spankalib();

                if (kalibrator.SET("U", 0.075) == false) goto errex; 
                hodnotachannelu(6);
                double result5 = Convert.ToDouble(vysledek);

                double nominal5 = 0.3;
                double spratas5 = 0.225;

                double Abs5 = spratas5 - nominal5 / 65535 * result5;
                string Ab5Str = string.Format("{0:F6}", Abs5);
                double diff = result5 - 49150;
                diff = Math.Abs(diff);
                // ±0.15 V keeps the same 150-count limit as kalibrujCalys75.
                if (diff < 150)
                {
                    TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab5Str + " V |OK|\r\n");
                }
                else
                {
                    TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab5Str + " V |BAD|\r\n");
                }
            }

            if (ChBRange20_20mA.Checked == true)
            {
                // The status is read as in kalibrujCalys75, but the prompt and the sequence below
                // follow whatever value comes back.
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };

                    string message8 = "Switch current range!";
                    string caption8 = "Switch current range!";

                    MessageBoxButtons buttons8 = MessageBoxButtons.OK;
                    DialogResult result8;

                    result8 = MessageBox.Show(message8, caption8, buttons8);

                    //volba proudoveho rozsahu

                    SetMaskValue(65535, 65535, 4);
                    SetMaskValue(65535, 65535, 5);


                    // The source is set with "U" and the values 0, 2.5 and 1.25, the same points
                    // as the voltage path of the current branch in kalibrujCalys75.
                    if (kalibrator.SET("U", 0) == false) goto errex;
                    povolenikal();
                    offsetkalib();


                    if (kalibrator.SET("U", 2.5) == false) goto errex; 
                    povolenikal();
                    spankalib();


                    if (kalibrator.SET("U", 1.25) == false) goto errex; 
                    hodnotachannelu(6);
                    double result66 = Convert.ToDouble(vysledek);

                    double nominal66 = 40;
                    double spratas66 = 30;

                    double Abs66 = spratas66 - nominal66 / 65535 * result66;
                    string Ab66Str = string.Format("{0:F6}", Abs66);
                    double diff = result66 - 49150;
                    diff = Math.Abs(diff);

                    if (diff < 60)
                    {
                        TbInfo.AppendText("Range: -20+20 mA, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab66Str + " mA |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + diff.ToString() + ", Abs.mistake: " + Ab66Str + " mA |BAD|\r\n");
                    }

                    // SET("OPEN", 0) runs before the voltage-switch prompt; if it returns false,
                    // the prompt is skipped and errex runs.
                    if (kalibrator.SET("OPEN", 0) == false) goto errex;
                    string message2 = "Switch voltage range!";
                    string caption2 = "Switch voltage range!";

                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2;

                    result2 = MessageBox.Show(message2, caption2, buttons2);
            }

            // The success path jumps over the error prompt to the shared ending.
            goto oki;

            // errex falls straight through into oki, so the mask restore and writealltoeeprom run
            // after an error as well.
            errex:
                string message = "Calibrator not connected!";
                    string caption = "Calibrator not connected!";
                   
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);

            oki:
            SetMaskValue(65535, 43690, 4);
            SetMaskValue(65535, 43690, 5);

            SetMaskValue(255, 255, 14);

            // Last step on both paths.
            writealltoeeprom();
      }

        #region eeprom_operations

        /// <summary>
        /// Writes the value 16 through the item registered under 2. readiniceprom then reads back
        /// the status that kalibrujCalys75 tests for bit 1024.
        /// </summary>
        void iniceprom()
        {
            CreateAndRegisterVariables(2);
            // The read only fills attributes for the write below; the value read is discarded.
            long value = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };
            value = 16;
            mStatus.SetInt64Value(ValueSelection.Write, value, attributes, ValueTransformation.None);
            // Each attempt writes twice, and only the second write's result is checked. With three
            // failed attempts that adds up to six writes. The final failure is only logged, and
            // the caller relies on the read-back bit.
            mDriver.WriteItem(mStatusItem);        //  zapíše 
            bool vysl_error = !mDriver.WriteItem(mStatusItem);
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                vysl_error = !mDriver.WriteItem(mStatusItem);
            }
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                vysl_error = !mDriver.WriteItem(mStatusItem);
            }
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }

        }

        void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            // Stores the unscaled status in vysledek as text, where the caller parses it. The
            // Error flag in attributes.Quality decides whether to retry.
            vysledek = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Unscale).ToString();        //přečte hodnotu proměnné };
            bool vysl_error = ((attributes.Quality & Quality.Error)== Quality.Error);
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                // Each retry registers the item again before updating, so a read that failed
                // earlier starts from a fresh item.
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Unscale).ToString();        //přečte hodnotu proměnné };
               vysl_error = ((attributes.Quality & Quality.Error) == Quality.Error);
            }
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.Unscale).ToString();        //přečte hodnotu proměnné };
                mDriver.UpdateItem(mStatusItem);
                vysl_error = ((attributes.Quality & Quality.Error) == Quality.Error);
            }
            // After three failed reads the method only logs. vysledek keeps the last value read,
            // which the caller still tests.
            if (vysl_error == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");

            }
        
        }

        /// <summary>
        /// Writes 42368 through the item registered under 2, then waits 200 ms. The write's return
        /// value is not checked, so a failed write shows up only in the later readings.
        /// </summary>
        void povolenikal()
        {
            CreateAndRegisterVariables(2);
            // The read fills attributes for the write; the value read is overwritten.
            longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };
            longvalue = 42368;
            mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);        //  zapíše 

            Thread.Sleep(200);
        }

        void offsetkalib()
        {
            // A 2000 ms wait before the command, on top of any settling time the caller has
            // already allowed.
            Thread.Sleep(2000);
            
            CreateAndRegisterVariables(2);
            
            longvalue = mStatus.GetInt64(ValueSelection.Read, out attributes, ValueTransformation.None);        //přečte hodnotu proměnné };

            // Writes 42272, the command that follows povolenikal at the zero point.
            longvalue = 42272;
                mStatus.SetInt64Value(ValueSelection.Write, longvalue, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);        //  zapíše 
            // A 4000 ms wait after the write. In kalibrujCalys75, delkakalibrace adds 3000 ms, so
            // the source stays at zero for 7 s after the command.
            Thread.Sleep(4000);
        }

        #endregion

    }
}
