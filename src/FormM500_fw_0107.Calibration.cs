/*
 * Calibrates the device's analog input for each range whose check box is ticked. One value goes to
 * items 4 and 5 through SetMaskValue, and the calibrator gives zero and then full scale, each
 * followed by povolenikal and then offsetkalib or spankalib. A half-scale reading from
 * hodnotachannelu(6) is compared with 49150 and logged as OK or BAD in TbInfo. kalibrujCalys75
 * sends text commands on CalibratorSerialPort once iniceprom and readiniceprom pass, while
 * kalibrujnove uses a Calib object and ends with writealltoeeprom. The helpers share the status
 * item from CreateAndRegisterVariables and the longvalue, attributes and vysledek fields.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;
using ModComTool;

namespace Caldelio
{
    public partial class FormM500_fw_0107 : Form
    {
        /// <summary>
        /// Runs the calibration with the calibrator driven directly by text commands on
        /// CalibratorSerialPort. It goes ahead only when the word read back after iniceprom has bit
        /// 0x400 set; otherwise it reports an initialization failure and calibrates nothing. On the
        /// success path it leaves items 4 and 5 at 43690, every CbRangeAI box at "-10+10V" and the
        /// calibrator at 0 V on its 20V range, and writes a new value to the item registered by
        /// CreateAndRegisterVariables(3). Any exception is shown to the operator, and the
        /// calibrator is set to 0 V if its port is still open.
        /// </summary>
        private void kalibrujCalys75()
        {
            try
            {
                // Delays in milliseconds: delkapovoleni follows each change of calibrator output,
                // and delkakalibrace follows each offset or span command to the device. With the
                // helper waits, one voltage range sleeps 3000 + 200 + 6000 + 3000 + 3000 + 200 +
                // 3000 + 3000 = 21,400 ms, plus whatever spankalib and hodnotachannelu take.
                int delkapovoleni = 3000;
                int delkakalibrace = 3000;
                // ReadingTimer stays off for the run; the end of the try and the catch both switch
                // it back on.
                ReadingTimer.Enabled=false;
                // Refresh repaints the form at once; the method blocks in Sleep calls for many
                // seconds, so these calls are what make the TbInfo lines appear while it runs.
                this.Refresh();
                // iniceprom writes 16 to the status item, and readiniceprom reads it back raw as a
                // decimal string into vysledek, which the test below parses.
                iniceprom();
                readiniceprom();
                this.Refresh();
                // Only bit 0x400 of the read-back word decides. "1040" gives 1040 & 0x400 = 1024,
                // so calibration goes on, while "16" gives 0 and the else branch reports failure.
                // A non-numeric vysledek makes Convert.ToInt32 throw into the catch.
                if ((Convert.ToInt32(vysledek) & 0x400)>0)
                {
                    TbInfo.AppendText("Initialization eeprom: OK!\r\n");

                    // The modal box stops the run until the operator confirms the wiring to AI1
                    // and AGND.
                    String message = "Connect calibrator on clips AI1 - AGND";
                    String caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);

                    // SerialPort.Open throws if the port is missing, already open or in use
                    // elsewhere, which lands in the catch before any command is sent; 300 ms then
                    // pass before the first command.
                    CalibratorSerialPort.Open();
                    System.Threading.Thread.Sleep(300);
                    // REM here is paired with the LOC sent before the port is finally closed, both
                    // after a normal run and in the catch.
                    CalibratorSerialPort.Write("REM\n");
                    CalibratorSerialPort.Write("DISP:LIGH ON \n");
                    
                    
                    
                    TbInfo.AppendText("Calibrator connected...\r\n");
                    this.Refresh();
                    //-10+10
                    if (ChBRange10_10V.Checked)
                    {
                        this.Refresh();
                        // Each range writes one value to both items 4 and 5. It is 43690 (0xAAAA)
                        // here, then 0xBBBB, 0xCCCC, 0xDDDD and 0xEEEE for the narrower voltage
                        // ranges and 0xFFFF for the current range. 0xAAAA is also what the run
                        // writes at the end, together with "-10+10V" in every CbRangeAI box.
                        SetMaskValue(0xFFFF, 43690, 4);
                        SetMaskValue(0xFFFF, 43690, 5);
                        // Every range follows one pattern. First zero output, a wait, then
                        // povolenikal and offsetkalib. Next full-scale output, a wait, then
                        // povolenikal and spankalib. Last, half-scale output, a wait, then one
                        // reading checked against 49150. Here the points are 0 V, 10 V and 5 V on
                        // the 20V source range.
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 10.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        // The half-scale point is only checked; no calibration command follows it.
                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        // vysledek is parsed straight after hodnotachannelu(6), so the checked
                        // value is whatever that call leaves in the field.
                        hodnotachannelu(6);
                        Double cislo2 = Convert.ToDouble(vysledek);
                        //-10 10     -15 15

                        Double rozsah2 = 20;
                        Double rozsah3 = 15;
                        // In every range rozsah3 is three quarters of rozsah2, so this equals
                        // rozsah2 × (0.75 − reading/65535). At a reading of 49150 that is 20 ×
                        // 1.25/65535 ≈ 0.000381; at 49143 it is 20 × 8.25/65535 ≈ 0.002518.
                        Double vysledek2 = rozsah3 - (rozsah2 / 65535)*cislo2;

                        // F6 keeps six decimals and uses the current culture, so the decimal
                        // separator in the log follows the system settings.
                        String casova = String.Format("{0:F6}",vysledek2);
                        
                        // The pass test uses the raw reading, not the scaled error: 49143 gives a
                        // deviation of 7, and 49160 gives 10.
                        Double absdev = cislo2 - 49150;
                        absdev = Math.Abs(absdev);

                        // The comparison is strict, so a deviation of exactly 10 is logged as BAD.
                        // Either way the run goes on to the next range; the verdict only changes
                        // the text appended.
                        if(absdev<10)
                        {
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString()+", Abs.mistake: "+casova+" V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    //-5 +5V
                    if (ChBRange5_5V.Checked)
                    {
                        // Same sequence as the -10+10 V range with 0, 5 and 2.5 V; rozsah2 of 10
                        // makes the logged error 0.000191 at a reading of 49150.
                        SetMaskValue(0xFFFF, 48059, 4);
                        SetMaskValue(0xFFFF, 48059, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 5.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 2.5\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        Double cislo2 = Convert.ToDouble(vysledek);

                        Double rozsah2 = 10;
                        Double rozsah3 = 7.5;
                        Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                        String casova = String.Format("{0:F6}", vysledek2);

                        Double absdev = cislo2 - 49150;
                        absdev = Math.Abs(absdev);

                        if (absdev < 10)
                        {
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                        }
                    }
                    this.Refresh();
                    //-1 +1V
                    
                    if (ChBRange1_1V.Checked)
                    {
                        // The ±1 V range and the narrower voltage ranges switch the calibrator to
                        // its 2V source range before the zero point; the waits stay the same.
                        SetMaskValue(0xFFFF, 52428, 4);
                        SetMaskValue(0xFFFF, 52428, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 1.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        Double cislo2 = Convert.ToDouble(vysledek);

                        Double rozsah2 = 2;
                        Double rozsah3 = 1.5;
                        // With rozsah2 of 2, a reading of 49150 logs 0.000038.
                        Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                        String casova = String.Format("{0:F6}", vysledek2);

                        Double absdev = cislo2 - 49150;
                        absdev = Math.Abs(absdev);

                        if (absdev < 10)
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    //-0.5+0.5                         

                    if (ChBRange05_05V.Checked)
                    {
                        // Span point 0.5 V and check point 0.25 V, still on the 2V source range; a
                        // reading of 49150 logs 0.000019.
                        SetMaskValue(0xFFFF, 56797, 4);
                        SetMaskValue(0xFFFF, 56797, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.5\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.25\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        Double cislo2 = Convert.ToDouble(vysledek);

                        Double rozsah2 = 1;
                        Double rozsah3 = 0.75;
                        Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                        String casova = String.Format("{0:F6}", vysledek2);

                        Double absdev = cislo2 - 49150;
                        absdev = Math.Abs(absdev);

                        if (absdev < 10)
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }
                    //-0.15 +0.15V
                    
                    if (ChBRange015_015V.Checked)
                    {
                        SetMaskValue(0xFFFF, 61166, 4);
                        SetMaskValue(0xFFFF, 61166, 5);
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        offsetkalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        CalibratorSerialPort.Write("SOUR:VOLT 0.15\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        povolenikal();
                        spankalib();
                        System.Threading.Thread.Sleep(delkakalibrace);
                        // Only the check point uses the 100mV source range; the zero and span
                        // points before it were set on the 2V range. The range stays at 100mV
                        // until a later command sets another.
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 100mV\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.075\n");
                        System.Threading.Thread.Sleep(delkapovoleni);
                        hodnotachannelu(6);
                        Double cislo2 = Convert.ToDouble(vysledek);

                        Double rozsah2 = 0.3;
                        Double rozsah3 = 0.225;
                        Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                        String casova = String.Format("{0:F6}", vysledek2);

                        Double absdev = cislo2 - 49150;
                        absdev = Math.Abs(absdev);

                        // This range accepts a deviation below 150 rather than 10; with rozsah2 of
                        // 0.3, 150 counts equal 0.3 × 150/65535 ≈ 0.000687 V.
                        if (absdev < 150)
                        {
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                        }
                        else
                        {
                            TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                        }
                        this.Refresh();
                    }


                    // 20mA

                    if (ChBRange20_20mA.Checked)
                    {
                        // The status item is re-registered and read. A value below 2 runs the
                        // branch that sets voltages (0, 2.5 and 1.25 V); 2 or more runs the branch
                        // that sources current (0, 20 mA and 10 mA) between two operator prompts.
                        CreateAndRegisterVariables(2);
                        mDriver.UpdateItem(mStatusItem);
                        longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                        if (longvalue < 2)
                        {
                            SetMaskValue(0xFFFF, 65535, 4);
                            SetMaskValue(0xFFFF, 65535, 5);
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:VOLT 2.5\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();
              
                            System.Threading.Thread.Sleep(delkakalibrace);
                            // The 2.5 V span is set on the 20V range, while the 1.25 V check point
                            // is set after switching to the 2V range.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 2V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 1.25\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            Double cislo2 = Convert.ToDouble(vysledek);

                            Double rozsah2 = 40;
                            Double rozsah3 = 30;
                            // rozsah2 of 40 and rozsah3 of 30 give 40 × 1.25/65535 ≈ 0.000763 at a
                            // reading of 49150, logged in mA.
                            Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                            String casova = String.Format("{0:F6}", vysledek2);

                            Double absdev = cislo2 - 49150;
                            absdev = Math.Abs(absdev);

                            if (absdev < 10)
                            {
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |OK|\r\n");
                            }
                            else
                            {
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |BAD|\r\n");
                            }
                            this.Refresh();

                            // The calibrator is put back to 0 V on its 20V range before the run
                            // moves on.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        }
                        else
                        {
                            // The output goes to 0 V before the operator is asked to switch the
                            // current range, so it is at 0 V while the prompt is open.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                            message = "Switch current range!";
                            caption = "Switch current range!";
                            buttons = MessageBoxButtons.OK;
                            result = MessageBox.Show(message, caption, buttons);
                        
                            SetMaskValue(0xFFFF, 65535, 4);
                            SetMaskValue(0xFFFF, 65535, 5);
                            // SOUR:CURR values are in amperes: 0.02 is the 20 mA span point and
                            // 0.01 the 10 mA check point, both on the 24mA source range.
                            CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                            CalibratorSerialPort.Write("SOUR:CURR 0.0\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            offsetkalib();
                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:CURR 0.02\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            povolenikal();
                            spankalib();

                            System.Threading.Thread.Sleep(delkakalibrace);
                            CalibratorSerialPort.Write("SOUR:CURR 0.01\n");
                            System.Threading.Thread.Sleep(delkapovoleni);
                            hodnotachannelu(6);
                            Double cislo2 = Convert.ToDouble(vysledek);

                            Double rozsah2 = 40;
                            Double rozsah3 = 30;
                            Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                            String casova = String.Format("{0:F6}", vysledek2);

                            Double absdev = cislo2 - 49150;
                            absdev = Math.Abs(absdev);

                            // The current path accepts deviations below 50: a reading of 49199
                            // passes with 49, while 49200 fails with exactly 50.
                            if (absdev < 50)
                            {
                                TbInfo.AppendText("Range: -20+20 mA, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |OK|\r\n");
                            }
                            else
                            {
                                TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |BAD|\r\n");
                            }
                            this.Refresh();

                            // After the current check the calibrator returns to 0 V on the voltage
                            // range, and the operator is asked to switch back before the run ends.
                            CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                            CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                            message = "Switch voltage range!";
                            caption = "Switch voltage range!";
                            buttons = MessageBoxButtons.OK;
                            result = MessageBox.Show(message, caption, buttons);
                        }
                    }
                    // konec kalibrace
                    CalibratorSerialPort.Close();
                    String zpravakal = "Disconnect calibrator!";
                    String captionkal = "Disconnect calibrator";
                    MessageBoxButtons buttonskal = MessageBoxButtons.OK;
                    DialogResult resultkal = MessageBox.Show(zpravakal, captionkal, buttonskal);
                    TbInfo.AppendText("Calibrator disconnected!\r\n");
                    // The timer runs again from here until the final writes below, which stop it
                    // once more; the end of the try starts it again.
                    ReadingTimer.Enabled=true;
                    TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                    this.Refresh();
                    CalibratorSerialPort.Open();
                    // 2000 ms pass between reopening the port and the first command.
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                    CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                    this.Refresh();
                    System.Threading.Thread.Sleep(delkakalibrace);
                    CalibratorSerialPort.Write("DISP:LIGH OFF\n");
                    CalibratorSerialPort.Write("LOC\n");
                    CalibratorSerialPort.Close();
                    this.Refresh();
                 

                    // Items 4 and 5 go back to 43690, the value of the -10+10 V range, and the
                    // CbRangeAI boxes are set to show that same range.
                    SetMaskValue(0xFFFF, 43690, 4);
                    SetMaskValue(0xFFFF, 43690, 5);
                    //range nastav
                    CbRangeAI1.Text = "-10+10V";
                    CbRangeAI2.Text = "-10+10V";
                    CbRangeAI3.Text = "-10+10V";
                    CbRangeAI4.Text = "-10+10V";
                    CbRangeAI5.Text = "-10+10V";
                    CbRangeAI6.Text = "-10+10V";
                    CbRangeAI7.Text = "-10+10V";
                    CbRangeAI8.Text = "-10+10V";
                    // With the timer stopped, the last two writes go out: the SetMaskValue call on
                    // item 2, then the value built from br and CbNewAddress to the item set up by
                    // CreateAndRegisterVariables(3).
                    ReadingTimer.Enabled = false;
                    SetMaskValue(0x0001, 0x01, 2);
                    /// ulozeni nastaveni
                    CreateAndRegisterVariables(3);
                    mDriver.UpdateItem(mStatusItem);
                    // The read result is overwritten at once; the call leaves in attributes what
                    // SetInt64Value receives below.
                    longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                    // br is shifted left by 8 bits and the number from CbNewAddress is added: br 3
                    // and "5" give 768 + 5 = 773. Text that is not a 16-bit number makes
                    // Convert.ToInt16 throw into the catch, after the calibrator port has already
                    // been closed.
                    longvalue = (br << 8) + Convert.ToInt16(CbNewAddress.Text);
                    mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Scaled);
                    mDriver.WriteItem(mStatusItem);

                }
                else
                {
                    // Without bit 0x400 the calibrator port is never opened and no range is run;
                    // the operator is told to set init mode.
                    String zpravakal = "Initialization failure";
                    String captionkal = "Initialization";
                    MessageBoxButtons buttonskal = MessageBoxButtons.OK;
                    DialogResult resultkal = MessageBox.Show(zpravakal, captionkal, buttonskal);
                    TbInfo.AppendText("Must set init mode!\r\n");
                    TbInfo.AppendText("Calibration break!\r\n");
                }
                this.Refresh();
                ReadingTimer.Enabled=true;
            }
            catch(Exception cip)
            {
                // The exception message goes both to TbInfo and to a modal box before any
                // recovery.
                TbInfo.AppendText(cip.Message+"\r\n");
                String zpravakal = cip.Message;
                String captionkal = "Exception!";
                MessageBoxButtons buttonskal = MessageBoxButtons.OK;
                DialogResult resultkal = MessageBox.Show(zpravakal, captionkal, buttonskal);
                // If the port is still open, the calibrator is set back to 0 V on its 20V range
                // and sent LOC. Errors from these writes are swallowed, so the port still gets
                // closed and the timer restarted.
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                        CalibratorSerialPort.Write("SOUR:VOLT 0.0\n");
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (Exception)
                    {
                    }
                    CalibratorSerialPort.Close();
                }
                ReadingTimer.Enabled=true;
            }
        }
        /// <summary>
        /// Runs the same ranges through a Calib object whose SET calls return a bool; false ends
        /// the run with "Calibrator not connected!". It has no Sleep calls between calibrator
        /// settings, does not touch ReadingTimer, checks no EEPROM initialization bit and catches
        /// no exceptions, so one thrown by a device call leaves before the final writes. Otherwise,
        /// items 4 and 5 end at 43690 and writealltoeeprom runs.
        /// </summary>
        private void kalibrujnove()
        {
            // Set only as the last statement of the loop body, so it stays false whenever a SET
            // call fails and breaks out.
            Boolean kalibratorpripojen = false;
            // Without the -10+10 V range the first run makes the calibrator object here.
            if (kalibrator == null && !ChBRange10_10V.Checked)
            {
                kalibrator = new Calib();
            }
            // The body runs once; break leaves it at the first failed SET, skipping every later
            // step and range.
            do
            {
                // -10+10

                if (ChBRange10_10V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 43690, 4);
                    SetMaskValue(0xFFFF, 43690, 5);
                    // A new Calib instance is created on each run inside the -10+10 V branch.
                    // Later ranges use the field as it stands, so if that branch is unchecked they
                    // use the one of an earlier run, or the one made at the start of the first.
                    kalibrator = new Calib();
                    // A false result here, or from any SET below, skips the rest of this range and
                    // all later ranges.
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();       
                    if(!kalibrator.SET("U", 10))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 5))
                    {
                        break;
                    }
                    // The check matches kalibrujCalys75: the reading left in vysledek is compared
                    // with 49150, and the error is scaled by rozsah2 and rozsah3.
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);
                    //-10 10     -15 15

                    Double rozsah2 = 20;
                    Double rozsah3 = 15;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    // Tolerances in this method, all strict: 10 for ±10 V, 30 for ±5 V, 60 for ±1
                    // V, ±0.5 V and the current range, and 150 for ±0.15 V.
                    if (absdev < 10)
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -10+10 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                //-5+5
                if (ChBRange5_5V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 48059, 4);
                    SetMaskValue(0xFFFF, 48059, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 2.5))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 10;
                    Double rozsah3 = 7.5;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    // Readings from 49121 to 49179 pass; 49120 and 49180, a deviation of exactly
                    // 30, fail.
                    if (absdev < 30)
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -5+5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                //-1+1

                if (ChBRange1_1V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 52428, 4);
                    SetMaskValue(0xFFFF, 52428, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 1))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.5))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 2;
                    Double rozsah3 = 1.5;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -1+1 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                this.Refresh();
                //-0.5+0.5
                if (ChBRange05_05V.Checked)
                {
                    this.Refresh();
                    SetMaskValue(0xFFFF, 56797, 4);
                    SetMaskValue(0xFFFF, 56797, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 0.5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.25))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 1;
                    Double rozsah3 = 0.75;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.5+0.5 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                //-0.15+0.15
                if (ChBRange015_015V.Checked)
                {

                    SetMaskValue(0xFFFF, 61166, 4);
                    SetMaskValue(0xFFFF, 61166, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 0.15))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 0.075))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 0.3;
                    Double rozsah3 = 0.225;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 150)
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -0.15+0.15 V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " V |BAD|\r\n");
                    }
                }
                // -20+20mA
                if (ChBRange20_20mA.Checked)
                {
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                    // The operator is asked to switch to the current range before any SET. The
                    // calibrator then gets voltages 0, 2.5 and 1.25 through SET("U", ...), the
                    // same points as the voltage branch of kalibrujCalys75.
                    String message = "Switch current range!";
                    String caption = "Switch current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);


                    SetMaskValue(0xFFFF, 65535, 4);
                    SetMaskValue(0xFFFF, 65535, 5);
                    if (!kalibrator.SET("U", 0))
                    {
                        break;
                    }
                    povolenikal();
                    offsetkalib();
                    if (!kalibrator.SET("U", 2.5))
                    {
                        break;
                    }
                    povolenikal();
                    spankalib();
                    if (!kalibrator.SET("U", 1.25))
                    {
                        break;
                    }
                    hodnotachannelu(6);
                    Double cislo2 = Convert.ToDouble(vysledek);

                    Double rozsah2 = 40;
                    Double rozsah3 = 30;
                    Double vysledek2 = rozsah3 - (rozsah2 / 65535) * cislo2;

                    String casova = String.Format("{0:F6}", vysledek2);

                    Double absdev = cislo2 - 49150;
                    absdev = Math.Abs(absdev);

                    if (absdev < 60)
                    {
                        TbInfo.AppendText("Range: -20+20 mA, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("Range: -20+20 mA V, Deviation: " + absdev.ToString() + ", Abs.mistake: " + casova + " mA |BAD|\r\n");
                    }


                    // SET("OPEN", 0) comes before the switch-back prompt; if it fails the loop
                    // breaks, the voltage prompt is not shown and "Calibrator not connected!"
                    // appears instead.
                    if (!kalibrator.SET("OPEN", 0))
                    {
                        break;
                    }
                    message = "Switch voltage range!";
                    caption = "Switch voltage range!";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                }
                // Also reached when no range is checked, so an empty selection shows no error and
                // still reaches the final writes.
                kalibratorpripojen = true;
            } while (false);

            if (!kalibratorpripojen)
            {
                String zpravakal = "Calibrator not connected!";
                String captionkal = "Calibrator not connected!";
                MessageBoxButtons buttonskal = MessageBoxButtons.OK;
                DialogResult resultkal = MessageBox.Show(zpravakal, captionkal, buttonskal);
            }

            // These steps run whether the loop finished or broke: items 4 and 5 go back to 43690,
            // item 14 gets its call, then writealltoeeprom runs.
            SetMaskValue(0xFFFF, 43690, 4);
            SetMaskValue(0xFFFF, 43690, 5);
            SetMaskValue(0xFF, 0xFF, 14);
            writealltoeeprom();

        }
        /// <summary>
        /// Writes 16 to the status item and retries on failure. The first write's result is not
        /// tested; a second, identical write is. Each retry repeats this pair, and after the third
        /// failed test only a message is logged. So at most six writes go out, and the caller sees
        /// the outcome only through readiniceprom.
        /// </summary>
        private void iniceprom()//inic eep
        {
            CreateAndRegisterVariables(2);

            // The value read is replaced by 16 straight away; the read fills attributes, which
            // SetInt64Value then receives.
            long hodnota = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            hodnota = 16;
            mStatus.SetInt64Value(ValueSelection.WriteValue, hodnota, attributes, ValueTransformation.Scaled);
            mDriver.WriteItem(mStatusItem);

            Boolean kontrolace = !mDriver.WriteItem(mStatusItem);
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                kontrolace = !mDriver.WriteItem(mStatusItem);
            }
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                kontrolace = !mDriver.WriteItem(mStatusItem);

            }
            if (kontrolace)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }

        }
        /// <summary>
        /// Reads the status item back into vysledek as a decimal string, up to three times. A read
        /// counts as failed when its quality carries ChannelLogicError, and each retry re-registers
        /// the variables first. After a third failure only a message is logged, and vysledek keeps
        /// the last value read.
        /// </summary>
        private void readiniceprom()//cten inic eep
        {
            CreateAndRegisterVariables(2);

            mDriver.UpdateItem(mStatusItem);
                // Raw is requested here, while the writes in this file use Scaled; kalibrujCalys75
                // tests bit 0x400 of this value.
                vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                Boolean kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                    kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                }
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                    CreateAndRegisterVariables(2);
                    mDriver.UpdateItem(mStatusItem);
                    vysledek = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw).ToString();
                    mDriver.UpdateItem(mStatusItem);
                    kontrolace = (attributes.Quality & RuntimeValueQualities.ChannelLogicError) == RuntimeValueQualities.ChannelLogicError;
                }
                if (kontrolace)
                {
                    TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
                }

        }

        /// <summary>
        /// Writes 0xA580 (42368) to the status item registered by CreateAndRegisterVariables(2),
        /// then waits 200 ms. Every offsetkalib and spankalib call in this file comes right after a
        /// call to it.
        /// </summary>
        private void povolenikal()//provest kalibraci
        {

            CreateAndRegisterVariables(2);
                // The value read is overwritten at once; only the attributes it fills are passed
                // to the write.
                longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                longvalue = 0xA580;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
            System.Threading.Thread.Sleep(200);
        }

        /// <summary>
        /// Writes 0xA520 (42272) to the status item, with a 2000 ms wait before and 4000 ms after,
        /// so each call blocks the thread for at least 6 s.
        /// </summary>
        private void offsetkalib() //kalibrace zero
        {
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(2);


            longvalue = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                longvalue = 0xA520;
                mStatus.SetInt64Value(ValueSelection.WriteValue, longvalue, attributes, ValueTransformation.Scaled);
                mDriver.WriteItem(mStatusItem);
                System.Threading.Thread.Sleep(4000);
        }

    }
}
