/*
 * Calibrates the module's analogue inputs range by range from the form. For each ticked range it
 * sets the input ranges and drives a reference to zero, then to a full-scale point, each time
 * writing an enable word followed by an offset or span command. It then logs a midpoint reading
 * against a count window in TbInfo. kalibrujCalys75 talks to a bench calibrator over
 * CalibratorSerialPort with text commands and fixed sleeps, after confirming an EEPROM init flag;
 * kalibrujnove uses ModComTool.Calib and stops at the first failed SET. All steps share the form
 * fields longvalue, attributes and vysledek, and block the calling thread.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormM500_fw_0106 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the serial-port calibration as one blocking sequence: init check, calibrator setup,
        /// one block per ticked checkbox in fixed order (±10 V, ±5 V, ±1 V, ±0.5 V, ±0.15 V, ±20
        /// mA), then calibrator shutdown, range reset and a final status write. Any exception,
        /// including vysledek or CbNewAddress text that does not parse, lands in the catch, which
        /// tries to zero the calibrator and turns the reading timer back on.
        /// </summary>
        private void kalibrujCalys75(){
            try{
                // Settling time in ms, waited after each new calibrator output before the enable
                // word is sent or a reading is taken.
                int delkapovoleni =  3000;
                // Time in ms waited after each offset or span command before the calibrator output
                // changes again. With the helpers' own waits, one voltage range takes at least
                // about 21.4 s: 3 + 0.2 + 6 + 3 + 3 + 0.2 + 3 + 3 s, plus whatever spankalib
                // takes.
                int delkakalibrace = 3000;
                // Stopped so periodic reads stay off while this sequence drives the module. The
                // message boxes below pump window messages, so a running timer could otherwise
                // fire between steps. Both the normal end and the catch re-enable it.
                ReadingTimer.Enabled = false;
                // The thread is about to block in sleeps and driver calls, so the form is
                // repainted explicitly; the same reason applies to each later Refresh after text
                // is appended to TbInfo.
                this.Refresh();
                // Writes the init value and then reads the status back into vysledek; the read
                // must follow the write so the flag test below sees the module's answer.
                iniceprom();
                readiniceprom();
                this.Refresh();
                // Bit 1024 of the read-back status decides whether calibration may proceed. For
                // example "1040" gives 1040 & 1024 = 1024 and continues, while "16" gives 0 and
                // falls to the failure branch. A value that does not parse as Int32 throws into
                // the catch.
                if ((System.Convert.ToInt32(vysledek) & 1024) > 0){
                    TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                    object msg = "Connect calibrator on clips AI1 - AGND";
                    object caption = "Connect calibrator";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    // The port is opened only after the operator dismisses this dialog; it offers
                    // only OK, so there is no way to cancel here.
                    result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                    CalibratorSerialPort.Open();
                    System.Threading.Thread.Sleep(300);
                    CalibratorSerialPort.Write("REM\n"); // Set calibrator to remote mode
                    CalibratorSerialPort.Write("DISP:LIGH ON \n"); // Set calibrator display light on
                    TbInfo.AppendText("Calibrator connected...\r\n");
                    this.Refresh();
                    // Each range block keeps the same order: set module ranges, pick the
                    // calibrator range, output 0 V, wait, enable, offset, wait, output the span
                    // point, wait, enable, span, wait, output the half-span check point, wait,
                    // read channel 6. Every offset and span command is preceded by its own
                    // povolenikal call.
                    if (ChBRange10_10V.Checked){ // -10 + 10V range calibration
                        this.Refresh();
                        // The same mask value is written with third arguments 4 and 5; every range
                        // change in this file writes this pair.
                        SetMaskValue(65535, 43690, 4); // Set ranges to -10 ..+10V
                        SetMaskValue(65535, 43690, 5);
                        // The 20 V source range covers the 10 V span point; the smaller voltage
                        // ranges below switch to 2 V.
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        // povolenikal sends the enable word and waits 200 ms; offsetkalib then
                        // waits 2 s, sends the offset word and waits 4 s. Counting the waits on
                        // both sides, 0 V is held for about 12.2 s before the next output change.
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 10.0\n"); // Set voltage to 10V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n"); // Set voltage to 5V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        // vysledek is read right after hodnotachannelu(6), relying on that call to
                        // have updated it with the channel reading.
                        hodnotachannelu(6);
                        double mesvysl = System.Convert.ToDouble(vysledek); //49150
                        // In every range block I1 is 0.75 × I2 and I2 is the full width of the
                        // range (20 for ±10 V). So errorabs = I2 × (0.75 − count/65535) is the
                        // check error in range units, zero at a count of 49151.25.
                        double I2 = 20, I1 = 15;
                        // Example: a count of 49150 gives 20/65535 × 49150 ≈ 14.999619, so
                        // errorabs ≈ 0.000381, formatted to six decimals.
                        double errorabs = I1-(I2/65535)*mesvysl;
                        string errorabs_s = String.Format( "{0:F6}", errorabs);
                        // Deviation is the absolute distance in counts from 49150: 49160 gives 10,
                        // which fails the strict < 10 test, while 49141 gives 9 and passes. The
                        // result is only logged; a BAD line does not stop later ranges.
                        double errork = mesvysl-49150; //49150
                        errork = Math.Abs(errork);
                        if (errork < 10){
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                        }else{
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    // Same sequence with a 5 V span point and a 2.5 V check point; the pass window
                    // stays at fewer than 10 counts.
                    if (ChBRange5_5V.Checked){ //-5 + 5V calibration
                        SetMaskValue(65535, 48059, 4); // Set ranges to -5 +5V
                        SetMaskValue(65535, 48059, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n"); // Set voltage to 5V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 2.5\n"); // Set voltage to 2.5V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double mesvysl = System.Convert.ToDouble(vysledek); 
                        double I2 = 10, I1 = 7.5;
                        // Example: a count of 49150 gives 10/65535 × 49150 ≈ 7.499809, so errorabs
                        // ≈ 0.000191.
                        double errorabs = I1-(I2/65535)*mesvysl;
                        string errorabs_s = String.Format( "{0:F6}", errorabs);
                        double errork = mesvysl-49150; 
                        errork = Math.Abs(errork);
                        if (errork < 10){
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                        }else{
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                        }
                    }
                    
                    this.Refresh();
                    // Uses the 2 V source range for the 1 V span point and the 0.5 V check point,
                    // with the same 10-count window.
                    if (ChBRange1_1V.Checked){ //-1 +1V calibration
                        SetMaskValue(65535, 52428, 4); // Set ranges to -1 +1V
                        SetMaskValue(65535, 52428, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 1.0\n"); // Set voltage to 1V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n"); // Set voltage to 0.5V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double mesvysl = System.Convert.ToDouble(vysledek);
                        double I2 = 2, I1 = 1.5;
                        double errorabs = I1-(I2/65535)*mesvysl;
                        string errorabs_s = String.Format( "{0:F6}", errorabs);
                        double errork = mesvysl-49150; //49150
                        errork = Math.Abs(errork);
                        if (errork < 10){
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                        }else{
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    // Same pattern for ±0.5 V, with a 0.5 V span point and a 0.25 V check point on
                    // the 2 V source range.
                    if (ChBRange05_05V.Checked){ //- 0.5 + 0.5V calibration
                        SetMaskValue(65535, 56797, 4); // Set ranges to -0.5 +0.5V
                        SetMaskValue(65535, 56797, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n"); // Set voltage to +0.5V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.25\n"); // Set voltage to 0.25V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double mesvysl = System.Convert.ToDouble(vysledek);
                        double I2 = 1, I1 = 0.75;
                        double errorabs = I1-(I2/65535)*mesvysl;
                        string errorabs_s = String.Format( "{0:F6}", errorabs);
                        double errork = mesvysl-49150; //49150
                        errork = Math.Abs(errork);
                        if (errork < 10){
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                        }else{
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    // Spans at 0.15 V on the 2 V source range, then moves the calibrator to its
                    // 100 mV range for the 0.075 V check point. The window is wider here: fewer
                    // than 150 counts.
                    if (ChBRange015_015V.Checked){ //- 0.15 + 0.15V calibration
                        SetMaskValue(65535, 61166, 4); // Set ranges to -0.15 +0.15V
                        SetMaskValue(65535, 61166, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.15\n"); // Set voltage to 0.15V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 100mV\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.075\n"); // Set voltage to 0.075V
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        double mesvysl = System.Convert.ToDouble(vysledek);
                        // Example: 49150 counts gives 0.3/65535 × 49150 ≈ 0.224994, so errorabs ≈
                        // 0.000006.
                        double I2 = 0.3, I1 = 0.225;
                        double errorabs = I1-(I2/65535)*mesvysl;
                        string errorabs_s = String.Format( "{0:F6}", errorabs);
                        double errork = mesvysl-49150; 
                        errork = Math.Abs(errork);
                        if (errork < 150){
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                        }else{
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    // Reads the status value before choosing how to calibrate the current range. A
                    // longvalue below 2 takes the voltage-driven branch; 2 or more asks the
                    // operator to switch to current and drives current instead.
                    if (ChBRange20_20mA.Checked){ //- 20 + 20mA calibration
                        CreateAndRegisterVariables(2);
                        mDriver.UpdateItem(mStatusItem);
                        longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
                        if (longvalue < 2){ // Voltage calibration
                            SetMaskValue(65535, 65535, 4); // Set ranges to -20 +20mA
                            SetMaskValue(65535, 65535, 5);
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            // Offset at 0 V and span at 2.5 V, then a 1.25 V check point on the 2
                            // V source range; the result is logged in mA with the ±20 mA
                            // constants.
                            CalibratorSerialPort.Write("SOUR:VOLT 2.5\n"); // Set voltage to 2.5V
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 1.25\n"); // Set voltage to 1.25V
                            System.Threading.Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            // Example: 49150 counts gives 40/65535 × 49150 ≈ 29.999237, so
                            // errorabs ≈ 0.000763.
                            double I2 = 40, I1 = 30;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; 
                            errork = Math.Abs(errork);
                            if (errork < 10){
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |BAD|\r\n");
                            }
                            this.Refresh();
                            // The output is returned to 0 V on the 20 V range once the check is
                            // done.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                        }else{
                            // The voltage output is zeroed before the operator is asked to switch
                            // to the current range.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                            msg = "Switch current range!";
                            caption = "Switch current range!";
                            buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            // Blocks until the operator confirms the switch; the 0 / 20 / 10 mA
                            // offset, span and check order then runs.
                            result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                            SetMaskValue(65535, 65535, 4); // Set ranges to -20 +20mA
                            SetMaskValue(65535, 65535, 5);
                            // Current values are sent in amperes: 0.02 is the 20 mA span point and
                            // 0.01 the 10 mA check point, all on the 24 mA source range.
                            CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                            CalibratorSerialPort.Write("SOUR:CURR 0.0\n"); // Set current to 0mA
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:CURR 0.02\n"); // Set current to 20mA
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:CURR 0.01\n"); // Set current to 10mA
                            System.Threading.Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            double I2 = 40, I1 = 30;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; 
                            errork = Math.Abs(errork);
                            // The current path accepts fewer than 50 counts of deviation, wider
                            // than the 10 used on the voltage path.
                            if (errork < 50){
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |BAD|\r\n");
                            }
                            this.Refresh();
                            // The calibrator is put back on 0 V before the operator switches back
                            // to the voltage range.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                            msg = "Switch voltage range!";
                            caption = "Switch voltage range!";
                            buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                        }
                    }
                    // Closing and prompting here lets the operator remove the wiring. The port is
                    // reopened afterwards only to leave the calibrator at 0 V and under local
                    // control.
                    CalibratorSerialPort.Close();
                    msg = "Disconnect calibrator!";
                    caption = "Disconnect calibrator";
                    buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                    TbInfo.AppendText("Calibrator disconnected!\r\n");
                    // The timer runs while the calibrator is zeroed, then is stopped again before
                    // the final writes below.
                    ReadingTimer.Enabled = true; // reading of minidec daq voltages
                    TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                    this.Refresh();
                    CalibratorSerialPort.Open();
                    // Waits 2 s after reopening before sending commands, longer than the 300 ms
                    // used at the start.
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                    // The output is zeroed again after the operator disconnects, before the
                    // display light and local control are restored.
                    CalibratorSerialPort.Write("SOUR:VOLT 0.0\n"); // Set voltage to 0V
                    this.Refresh();
                    System.Threading.Thread.Sleep(delkapovoleni);
                    CalibratorSerialPort.Write("DISP:LIGH OFF\n"); // Set calibrator display light OFF
                    CalibratorSerialPort.Write("LOC\n"); // Return local control
                    CalibratorSerialPort.Close();
                    this.Refresh();
                    // Leaves every module range at ±10 V and sets all eight range combo boxes to
                    // match, whatever ranges were calibrated.
                    SetMaskValue(65535, 43690, 4); // Set ranges to -10 ..+10V
                    SetMaskValue(65535, 43690, 5);
                    CbRangeAI1.Text =  "-10+10V";
                    CbRangeAI2.Text =  "-10+10V";
                    CbRangeAI3.Text =  "-10+10V";
                    CbRangeAI4.Text =  "-10+10V";
                    CbRangeAI5.Text =  "-10+10V";
                    CbRangeAI6.Text =  "-10+10V";
                    CbRangeAI7.Text =  "-10+10V";
                    CbRangeAI8.Text =  "-10+10V";
                    // Reading is paused again for the final writes and turned back on at the end
                    // of the try block.
                    ReadingTimer.Enabled = false; // reading of minidec daq voltages
                    SetMaskValue(1, 1, 2);
                    // Registers with argument 3 and reads the item, which fills attributes for the
                    // write below; the value read into longvalue is then replaced.
                    CreateAndRegisterVariables(3);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
                    // The new value puts br above the low 8 bits and adds the number typed in
                    // CbNewAddress. Example: br = 1 and "12" give (1 << 8) + 12 = 268. Text that
                    // is not a valid Int16 throws into the catch.
                    longvalue = (br << 8) + System.Convert.ToInt16(CbNewAddress.Text);
                    // Stores the combined value as the required value of the item read above, then
                    // writes it to the module.
                    mStatus.SetInt64Value(ValueSelection.Required, longvalue, attributes, ValueTransformation.None);
                    mDriver.WriteItem(mStatusItem);
                }else{
                    // When the init flag is missing, the calibrator port is never opened; the
                    // method only reports and re-enables the timer.
                    string msg = "Initialization failure";
                    string caption = "Initialization";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                    TbInfo.AppendText("Must set init mode!\r\n");
                    TbInfo.AppendText("Calibration break!\r\n");
                }
                this.Refresh();
                ReadingTimer.Enabled = true;
            }catch(System.Exception exception){
                // Any exception from the serial port, the driver items or parsing ends the
                // sequence here; the message goes both to TbInfo and to a dialog.
                TbInfo.AppendText(exception.Message + "\r\n");
                string msg = exception.Message;
                string caption = "Exception!";
                System.Windows.Forms.MessageBoxButtons buttons =
                    System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                // Displays the MessageBox.                  
                result = System.Windows.Forms.MessageBox.Show(msg, caption, buttons);
                // The port may already be closed if the exception came before Open or after one of
                // the Close calls, so the output is zeroed only when it is open.
                if (CalibratorSerialPort.IsOpen)
                {
                    // Write errors here are swallowed so the port still gets closed and the timer
                    // still restarted.
                    try
                    {
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (System.Exception)
                    {
                    }
                    CalibratorSerialPort.Close();
                }
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the same range sequence through a ModComTool.Calib object instead of raw serial
        /// writes. calibratorOk starts true; each ticked block sets it false and restores it only
        /// when its last step succeeds, so the first failed SET skips every later range and leads
        /// to the not-connected dialog. Unlike kalibrujCalys75 there is no init check, no
        /// try/catch, no timer handling and no Thread.Sleep here; the only waits are those inside
        /// povolenikal and offsetkalib.
        /// </summary>
        private void kalibrujnove(){
            bool calibratorOk = true;
            // Without the ±10 V range the first run makes the calibrator object here.
            if (kalibrator == null && !ChBRange10_10V.Checked) kalibrator = new ModComTool.Calib();
            if (ChBRange10_10V.Checked){ // -10 + 10V range calibration
                this.Refresh();
                SetMaskValue(65535, 43690, 4); // Set ranges to -10 ..+10V
                SetMaskValue(65535, 43690, 5);
                // The calibrator object is created on each run inside the ±10 V block. When that
                // range is unticked, later ranges call SET on whatever object kalibrator already
                // holds (made at the start of a first run).
                kalibrator = new ModComTool.Calib();
                // Cleared before the first SET so that any failure in the chain leaves it false.
                calibratorOk = false;
                // Each SET result gates the next step: offset only after 0 V is accepted, span
                // only after 10 V, and the check only after 5 V.
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 10)){ // Set voltage to 10V
                        povolenikal();
                        spankalib();
                        if (kalibrator.SET("U",5)){ //  Set voltage to 5V
                            calibratorOk = true;
                            hodnotachannelu(6);
                            // Check point and pass window match the serial version: fewer than 10
                            // counts from 49150.
                            double mesvysl = System.Convert.ToDouble(vysledek); //49150
                            double I2 = 20, I1 = 15;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; //49150
                            errork = Math.Abs(errork);
                            if (errork < 10){
                                TbInfo.AppendText("Range: -10+10 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -10+10 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                            }
                        }
                    }
                }
            }
            // Runs only if the previous ticked range completed, or if ±10 V was unticked. The pass
            // window here is fewer than 30 counts.
            if (calibratorOk && ChBRange5_5V.Checked){ //-5 + 5V calibration
                this.Refresh();
                SetMaskValue(65535, 48059, 4); // Set ranges to -5 +5V
                SetMaskValue(65535, 48059, 5);
                calibratorOk = false;
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 5)){ // Set voltage to 5V
                        povolenikal();
                        spankalib();
                        if (kalibrator.SET("U",2.5)){ // Set voltage to 2.5V
                            calibratorOk = true;
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek); 
                            double I2 = 10, I1 = 7.5;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; 
                            errork = Math.Abs(errork);
                            if (errork < 30){
                                TbInfo.AppendText("Range: -5+5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -5+5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                            }
                        }
                    }
                }
            }
            
            if (calibratorOk) this.Refresh();
            // ±1 V uses the same 0 / 1 / 0.5 V points as the serial version, with a window of
            // fewer than 60 counts.
            if (calibratorOk && ChBRange1_1V.Checked){ //-1 +1V calibration
                this.Refresh();
                SetMaskValue(65535, 52428, 4); // Set ranges to -1 +1V
                SetMaskValue(65535, 52428, 5);
                calibratorOk = false;
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 1)){ // Set voltage to 1V
                        povolenikal();
                        spankalib();
                        if (kalibrator.SET("U",0.5)){ // Set voltage to 0.5V
                            calibratorOk = true;
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            double I2 = 2, I1 = 1.5;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; //49150
                            errork = Math.Abs(errork);
                            if (errork < 60){
                                TbInfo.AppendText("Range: -1+1 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -1+1 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                            }
                        }
                    }
                }
            }
            if (calibratorOk) this.Refresh();
            
            // ±0.5 V uses the same 0 / 0.5 / 0.25 V points as the serial version, with a window of
            // fewer than 60 counts.
            if (calibratorOk && ChBRange05_05V.Checked){ //- 0.5 + 0.5V calibration
                this.Refresh();
                SetMaskValue(65535, 56797, 4); // Set ranges to -0.5 +0.5V
                SetMaskValue(65535, 56797, 5);
                calibratorOk = false;
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 0.5)){ // Set voltage to +0.5V
                        povolenikal();
                        spankalib();
                        if (kalibrator.SET("U",0.25)){ // Set voltage to 0.25V
                            calibratorOk = true;
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            double I2 = 1, I1 = 0.75;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; //49150
                            errork = Math.Abs(errork);
                            if (errork < 60){
                                TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                            }
                        }
                    }
                }
            }
            // ±0.15 V keeps the 150-count window of the serial version, with the same 0 / 0.15 /
            // 0.075 V points.
            if (calibratorOk && ChBRange015_015V.Checked){ //- 0.15 + 0.15V calibration
                SetMaskValue(65535, 61166, 4); // Set ranges to -0.15 +0.15V
                SetMaskValue(65535, 61166, 5);
                calibratorOk = false;
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 0.15)){ // Set voltage to 0.15V
                        povolenikal();
                        spankalib();
                        if (kalibrator.SET("U",0.075)){ // Set voltage to 0.075V
                            calibratorOk = true;
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            double I2 = 0.3, I1 = 0.225;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; 
                            errork = Math.Abs(errork);
                            if (errork < 150){
                                TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " V |BAD|\r\n");
                            }
                        }
                    }
                }
            }
            // Prompts the operator, then calibrates with 0, 2.5 and 1.25 V, the points of the
            // voltage branch of the serial version, with a window of fewer than 60 counts.
            if (calibratorOk && ChBRange20_20mA.Checked){ //- 20 + 20mA calibration
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
                string msg = "Switch current range!";
                string caption = "Switch current range!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons); // Prompt user
                SetMaskValue(65535, 65535, 4); // Set ranges to -20 +20mA
                SetMaskValue(65535, 65535, 5);
                calibratorOk = false;
                if (kalibrator.SET("U",0)){ // Set voltage to 0V
                    povolenikal();
                    offsetkalib();
                    if (kalibrator.SET("U", 2.5)){ // Set voltage to 2.5V
                        povolenikal();
                        spankalib();
                        // calibratorOk is not restored at the check point here. It becomes true
                        // only after OPEN succeeds, so a failed OPEN also shows the not-connected
                        // dialog and skips the second prompt.
                        if (kalibrator.SET("U",1.25)){ // Set voltage to 1.25V
                            hodnotachannelu(6);
                            double mesvysl = System.Convert.ToDouble(vysledek);
                            double I2 = 40, I1 = 30;
                            double errorabs = I1-(I2/65535)*mesvysl;
                            string errorabs_s = String.Format( "{0:F6}", errorabs);
                            double errork = mesvysl-49150; 
                            errork = Math.Abs(errork);
                            if (errork < 60){
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |OK|\r\n");
                            }else{
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + errork.ToString()+", Abs.mistake: " + errorabs_s + " mA |BAD|\r\n");
                            }
                            if (kalibrator.SET("OPEN",0)){ // Open calibrator output
                                calibratorOk = true;
                                msg = "Switch voltage range!";
                                caption = "Switch voltage range!";
                                buttons = System.Windows.Forms.MessageBoxButtons.OK;
                                result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
                            }
                        }
                    }
                }
            }
            // Reached with calibratorOk false whenever any SET in a ticked block failed.
            if (!calibratorOk){
                string msg = "Calibrator not connected!";
                string caption = "Calibrator not connected!";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;
                // Displays the MessageBox.                  
                result = System.Windows.Forms.MessageBox.Show((string) msg, (string) caption, buttons);
            }
            // These steps run whether or not a SET failed, so every run that does not throw ends
            // with the module on ±10 V and calls writealltoeeprom.
            SetMaskValue(65535, 43690, 4); // Set ranges to -10 ..+10V
            SetMaskValue(65535, 43690, 5);
            SetMaskValue(255, 255, 14); // Set all FFhz
            writealltoeeprom();
        }
        
        /// <summary>
        /// Sets the status item to 16 and writes it; GetInt64 is called first only to fill
        /// attributes for SetInt64Value. The error flag comes from the second of two WriteItem
        /// calls; each of up to two retry levels writes twice again and keeps the second result,
        /// and a third failure is only logged. kalibrujCalys75 checks the outcome by reading back
        /// with readiniceprom.
        /// </summary>
        private void iniceprom(){ //write init value to eeprom
            CreateAndRegisterVariables(2);
            long initvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            initvalue = 16; //write init value to eeprom
            mStatus.SetInt64Value(ValueSelection.Required, initvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            bool er  =!mDriver.WriteItem(mStatusItem);
            if(er){TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");mDriver.WriteItem(mStatusItem);er=!mDriver.WriteItem(mStatusItem);} 
            if(er){TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");mDriver.WriteItem(mStatusItem);er=!mDriver.WriteItem(mStatusItem);} 
            if(er){TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");}
        }
        
        /// <summary>
        /// Reads the status item with scaled transformation into vysledek as a decimal string and
        /// treats a Bad quality bit as a failed read. Up to two retries re-register the variables
        /// and read again. After a third failure vysledek still holds the last value read, which
        /// kalibrujCalys75 parses without checking quality.
        /// </summary>
        private void readiniceprom(){ //read init status from eeprom
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled).ToString();
            // Quality is a flags value, so only the Bad bits are masked and compared, not the
            // whole quality.
            bool er  =(attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad;
            if(er){TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");CreateAndRegisterVariables(2);mDriver.UpdateItem(mStatusItem);
                   vysledek = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled).ToString();
                   er  =(attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad;} 
            if(er){TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");CreateAndRegisterVariables(2);mDriver.UpdateItem(mStatusItem);
                   vysledek = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled).ToString();mDriver.UpdateItem(mStatusItem);er  =(attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad;} 
            if(er){TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");}
        }
        
        /// <summary>
        /// Sends the enable word that precedes every offset and span command in this file, then
        /// pauses 200 ms before the next write. The read before the write fills attributes for
        /// SetInt64Value; the value read is replaced.
        /// </summary>
        private void povolenikal(){
            CreateAndRegisterVariables(2);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            longvalue=42368; //Start word 0xA580 for calibration
            mStatus.SetInt64Value(ValueSelection.Required, longvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Thread.Sleep(200);
        }
        /// <summary>
        /// Waits 2 s before writing the offset word and 4 s after, a 6 s blocking call; callers
        /// send the enable word with povolenikal just before it.
        /// </summary>
        private void offsetkalib(){
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(2);
            longvalue = mStatus.GetInt64(ValueSelection.Current, out attributes, ValueTransformation.None);
            longvalue=42272; //Start word 0xA520 for calibration for offset calibration
            mStatus.SetInt64Value(ValueSelection.Required, longvalue, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            System.Threading.Thread.Sleep(4000);
        }
    }
}
