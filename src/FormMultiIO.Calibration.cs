/*
 * Runs a calibration session for an IO module from the form: it drives an external calibrator over
 * a serial port, writes settings to the module through Modbus helper calls, reads back a module
 * register and logs an OK or BAD line for each measuring range. Every register access takes the
 * same path. CreateAndRegisterVariables builds one Modbus holding-register variable for an address
 * and registers it with mDriver, mDriver.UpdateItem refreshes mStatusItem, and mStatus then yields
 * the raw Int64. mStatus and mStatusItem are form fields that each call replaces, so a read must
 * follow its own CreateAndRegisterVariables call. mDriver must exist before any of this runs, and
 * CreateAndOpenChannelAndDriver is the method here that creates it.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using System.IO.Ports;

namespace Caldelio
{
    public partial class FormMultiIO : Form
    {
        /// <summary>
        /// Refreshes the five analog output boxes from registers 10 to 14, in that order, with one
        /// lock section per register.
        /// </summary>
        private void readAO()
        {
            // The lock on the form covers create, update and read, so other code that locks the
            // same form cannot replace the shared mStatus and mStatusItem fields between these
            // steps.
            Monitor.Enter(this);
            CreateAndRegisterVariables(10);
            mDriver.UpdateItem(mStatusItem);
            //registry
            RuntimeValueAttributes mAttrValue;
            Int64 rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            // The factor is 10/4095, so raw 4095 shows as 10.00 and raw 819 as 2.00. This is the
            // same scale kalibruj10 uses when it writes these registers. F2 uses the current
            // culture's decimal separator.
            CbValueAO1.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            // The lock is released and taken again between channels, so code waiting on the same
            // lock can run between two register reads.
            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(11);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO2.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(12);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO3.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(13);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO4.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);

            Monitor.Exit(this);
            Monitor.Enter(this);
            CreateAndRegisterVariables(14);
            mDriver.UpdateItem(mStatusItem);
            //registry
            rawvalue = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            CbValueAO5.Text = String.Format("{0:F2}", rawvalue * 0.002442002442002442);
            Monitor.Exit(this);
        }

        /// <summary>
        /// Runs the selected steps in a fixed order: the ranges for checkBox1, 2, 3, 4 and 9, then
        /// the analog outputs (checkBox5), then the relays (checkBox6). ReadingTimer is enabled
        /// again at the end, whether the method finishes normally or through the catch block.
        /// </summary>
        private void kalibruj10()
        {              
            // Processes pending window messages, so the form and the log box can repaint before
            // the long blocking sleeps below.
            Application.DoEvents();
            try
            {
                // The connect prompt and the REM command run only if at least one range box is
                // ticked. With none ticked, execution goes straight to the output and relay steps.
                if (checkBox1.Checked == false && checkBox2.Checked == false && checkBox3.Checked == false && checkBox4.Checked == false && checkBox9.Checked == false)
                { }
                else
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    // Commands are newline-terminated text, and the first one is sent 500 ms after
                    // opening. The port is closed again at once, and each later step opens it
                    // anew, because SerialPort.Open throws while the port is already open.
                    CalibratorPort.Open();
                    Thread.Sleep(500);
                    CalibratorPort.Write("REM" + "\n");
                    CalibratorPort.Close();

                    TbInitialization.AppendText("Calibrator connected" + "\r\n");
                    TbInitialization.AppendText("Calibrating..." + "\r\n");
                    Application.DoEvents();
                }
                // Every range branch follows the same sequence. It passes one pattern to
                // SetMaskValue with 5 and then 4, sets the calibrator range and offset point, and
                // calls povolenikal and offsetkalib. It then moves to the span point, calls
                // povolenikal and spankalib, outputs the midpoint, waits 5 s and reads register
                // 16.
                if (checkBox1.Checked == true)
                {
                    Application.DoEvents();

                    // The branches use the patterns 0x0000, 0x1111, 0x2222, 0x3333 and 0x4444, and
                    // each one goes to both 5 and 4.
                    SetMaskValue(0xFFFF, 0x0000, 5);
                    SetMaskValue(0xFFFF, 0x0000, 4);                    

                    CalibratorPort.Open();
                    CalibratorPort.Write("RANGE_OUT V50" + "\n");
                    CalibratorPort.Write("OUT +0.0000e+0000" + "\n");
                    // The 2 s pauses separate each calibrator change from the next module call.
                    Thread.Sleep(2000);
                    Application.DoEvents();

                    povolenikal();
                    
                    offsetkalib();
                                        

                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +2.5000e+0000" + "\n");
                    Thread.Sleep(2000);
                    
                    povolenikal();
                    
                    spankalib();
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +1.2500e+0000" + "\n");
                    // This longer wait comes after the midpoint output and before the port is
                    // closed and the reading is taken.
                    Thread.Sleep(5000);
                    CalibratorPort.Close();

                    // hodnotachannelu leaves the raw value of register 16 in teplota.
                    hodnotachannelu(16);
                    double x = Convert.ToDouble(teplota);
                    // Here y and z follow the 0-20 range named in the log line rather than the
                    // outputs 0, 2.5 and 1.25 sent above. A midpoint reading of 32767.5 still
                    // gives chyba 0.
                    double y = 20.0;
                    double z = 10.0;
                    // chyba turns the raw reading into units at y per 65535 counts and subtracts
                    // that from z. For x = 32768 this gives 10 - 10.00015 = -0.00015, which is
                    // logged as -0.000.
                    Double chyba = z - ((y / 65535) * x);
                    String chyba1 = String.Format("{0:F3}", chyba);

                    // The logged deviation is measured from 32767, while the pass test measures
                    // from 32767.5. So x = 33017 logs 250 and passes with 249.5, and x = 33018
                    // logs 251 and is BAD with 250.5.
                    double odchylka = x - 32767;
                    double odchylkaabs = Math.Abs(x - 32767.5);
                
                    
                    // The limit of 250 counts is about 0.38 % of the 65535 full scale.
                    if (odchylkaabs < 250)
                    {
                        Application.DoEvents();
                        TbInitialization.AppendText("Range: 0-20 mA    , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " mA |OK|" + "\r\n");
                    }
                    else
                    {
                        Application.DoEvents();
                        TbInitialization.AppendText("Range: 0-20 mA    , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " mA |BAD|" + "\r\n");                
                    }
                
                    Application.DoEvents();
                }   

                if (checkBox2.Checked == true)
                {
                    Application.DoEvents();

                    SetMaskValue(0xFFFF, 0x1111, 5);
                    SetMaskValue(0xFFFF, 0x1111, 4);                    

                    CalibratorPort.Open();
                    CalibratorPort.Write("RANGE_OUT OHM500" + "\n");
                    CalibratorPort.Write("OUT +2.0000e+0001" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();

                    offsetkalib();

                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +2.0000e+0002" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();
                    
                    
                    spankalib();
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +1.100e+0002" + "\n");
                    Thread.Sleep(5000);
                    CalibratorPort.Close();

                    hodnotachannelu(16);
                    double x = Convert.ToDouble(teplota);
                    // The offset is 20, the span is 200 and the midpoint is 110 = (20+200)/2. y =
                    // 180 is span minus offset and z = 90 is midpoint minus offset, so a reading
                    // of 32767.5 gives 90 - 90 = 0.
                    double y = 180.0;
                    double z = 90.0;
                    Double chyba = z - ((y / 65535) * x);
                    String chyba1 = String.Format("{0:F3}", chyba);

                    double odchylka = x - 32767;
                    double odchylkaabs = Math.Abs(x - 32767.5);

                    if (odchylkaabs < 250)
                    {
                        Application.DoEvents();
                        TbInitialization.AppendText("Range: 20-200 Ohm , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |OK|" + "\r\n");
                    }
                    else
                    {
                        Application.DoEvents();
                        TbInitialization.AppendText("Range: 20-200 Ohm , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |BAD|" + "\r\n");                    
                    }
                    Application.DoEvents();
                }

                // Lets queued UI messages run between the resistance and voltage branches.
                Application.DoEvents();
                if (checkBox3.Checked == true)
                {
                    Application.DoEvents();

                    SetMaskValue(0xFFFF, 0x2222, 5);
                    SetMaskValue(0xFFFF, 0x2222, 4);
                    

                    CalibratorPort.Open();
                    CalibratorPort.Write("RANGE_OUT V50" + "\n");
                    CalibratorPort.Write("OUT +0.0000e+0000" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();

                    offsetkalib();
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +1.0000e+0001" + "\n");
                    Thread.Sleep(2000);
                    
                    povolenikal();

                    spankalib();                    
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +5.0000e+0000" + "\n");
                    Thread.Sleep(5000);
                    CalibratorPort.Close();

                    hodnotachannelu(16);
                    double x = Convert.ToDouble(teplota);
                    // The outputs are 0, 10 and midpoint 5, so y is 10 - 0 and z is 5 - 0.
                    double y = 10.0;
                    double z = 5.0;
                    Double chyba = z - ((y / 65535) * x);
                    String chyba1 = String.Format("{0:F3}", chyba);
                    
                    double odchylka = x - 32767;
                    double odchylkaabs = Math.Abs(x - 32767.5);
                    

                    if (odchylkaabs < 250)
                    {
                        TbInitialization.AppendText("Range: 0-10V      , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " V |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("Range: 0-10V      , Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " V |BAD|" + "\r\n");                        
                    }
                }

                if (checkBox4.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x3333, 5);
                    SetMaskValue(0xFFFF, 0x3333, 4);
                    

                    CalibratorPort.Open();
                    CalibratorPort.Write("RANGE_OUT OHM5000" + "\n");
                    CalibratorPort.Write("OUT +2.0000e+0001" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();

                    offsetkalib();
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +1.6000e+0003" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();
                                    
                    spankalib();                 
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +8.1000e+0002" + "\n");
                    Thread.Sleep(5000);
                    CalibratorPort.Close();

                    hodnotachannelu(16);
                    double x = Convert.ToDouble(teplota);
                    // The outputs are 20, 1600 and 810, so y = 1600 - 20 = 1580 and z = 810 - 20 =
                    // 790.
                    double y = 1580.0;
                    double z = 790.0;
                    Double chyba = z - ((y / 65535) * x);
                    String chyba1 = String.Format("{0:F3}", chyba);

                    double odchylka = x - 32767;
                    double odchylkaabs = Math.Abs(x - 32767.5);

                    
                    if (odchylkaabs < 250)
                    {
                        TbInitialization.AppendText("Range: 20-1600 Ohm, Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("Range: 20-1600 Ohm, Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |BAD|" + "\r\n");                  
                    }
                }

                if (checkBox9.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x4444, 5);
                    SetMaskValue(0xFFFF, 0x4444, 4);
                    

                    CalibratorPort.Open();
                    CalibratorPort.Write("RANGE_OUT OHM5000" + "\n");
                    CalibratorPort.Write("OUT +2.0000e+0001" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();

                    offsetkalib();                    
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +5.0000e+0003" + "\n");
                    Thread.Sleep(2000);

                    povolenikal();
                   
                    spankalib();                    
                    
                    Thread.Sleep(2000);
                    CalibratorPort.Write("OUT +2.5100e+0003" + "\n");
                    Thread.Sleep(5000);
                    CalibratorPort.Close();

                    hodnotachannelu(16);
                    double x = Convert.ToDouble(teplota);
                    // The outputs are 20, 5000 and 2510, so y = 5000 - 20 = 4980 and z = 2510 - 20
                    // = 2490.
                    double y = 4980.0;
                    double z = 2490.0;
                    Double chyba = z - ((y / 65535) * x);
                    String chyba1 = String.Format("{0:F3}", chyba);

                    double odchylka = x - 32767;
                    double odchylkaabs = Math.Abs(x - 32767.5);

                    
                    if (odchylkaabs < 250)
                    {
                        TbInitialization.AppendText("Range: 20-5000 Ohm, Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |OK|" + "\r\n");
                    }
                    else
                    {
                        TbInitialization.AppendText("Range: 20-5000 Ohm, Deviation: " + odchylka.ToString() + ", Abs.error: " + chyba1 + " Ohm |BAD|" + "\r\n");     
                    }
                }

                // This repeats the test made at the start, so the disconnect prompt and the
                // calibrator reset happen only when the connect prompt was shown.
                if (checkBox1.Checked == false && checkBox2.Checked == false && checkBox3.Checked == false && checkBox4.Checked == false && checkBox9.Checked == false)
                { }
                else
                {
                    string message = "Disconnect calibrator!";
                    string caption = "Disconnect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);

                    this.Refresh();
                    TbInitialization.AppendText("Calibrator disconnected!" + "\r\n");
                    // ReadingTimer is enabled here before the reset commands are sent. It is
                    // enabled again at the end of the method and in the catch block.
                    ReadingTimer.Enabled = true;

                    TbInitialization.AppendText("Protection calibrator ...set 0 V" + "\r\n");

                    //RESET CALIBRATOR:
                    CalibratorPort.Open();
                    // The reset uses 1 s waits after opening and before LOC. It leaves the
                    // calibrator on the V50 range with a 0 output.
                    Thread.Sleep(1000);
                    CalibratorPort.Write("RANGE_OUT V50" + "\n");
                    CalibratorPort.Write("OUT +0.0000e+0000" + "\n");                    
                    Thread.Sleep(1000);
                    CalibratorPort.Write("LOC" + "\n");                    
                    CalibratorPort.Close();
                }
                // Registers 10 to 14 get 819, 1638, 2457, 3276 and 4095, which are 2, 4, 6, 8 and
                // 10 on the 10/4095 scale readAO uses. The text boxes are filled directly with
                // comma decimals and are not read back.
                if (checkBox5.Checked == true)
                {
                    //nastavenie analogovych vystupov
                    TbInitialization.AppendText("Setting analog outputs..." + "\r\n");

                    // Each value is placed in longvalue immediately before the rozsah call for its
                    // register.
                    longvalue = 819;
                    //Module - adresa modulu, kanal AO1 register 10, kanal AO2 register 11, kanal AO3 register 12, kanal AO4 register 13, kanal AO5 register 14
                    rozsah(10);
                    CbValueAO1.Text = "2,00";
                    
                    longvalue = 1638;
                    rozsah(11);
                    CbValueAO2.Text = "4,00";

                    longvalue = 2457;
                    rozsah(12);
                    CbValueAO3.Text = "6,00";

                    longvalue = 3276;
                    rozsah(13);
                    CbValueAO4.Text = "8,00";

                    longvalue = 4095;
                    rozsah(14);
                    CbValueAO5.Text = "10,00";
                }

                // Register 9 gets 170, 85, 255 and then 0, which in binary are 10101010, 01010101,
                // 11111111 and 00000000. There is a 500 ms pause between writes, and the last
                // write leaves the register at 0.
                if (checkBox6.Checked == true)
                {
                    //nastavenie releoveho vystupu
                    TbInitialization.AppendText("Switching relays..." + "\r\n");

                    longvalue = 170;
                    //Module - adresa modulu, kanal Rele
                    rozsah(9);
                    Thread.Sleep(500);

                    longvalue = 85;                    
                    rozsah(9);
                    Thread.Sleep(500);

                    longvalue = 255;                    
                    rozsah(9);
                    Thread.Sleep(500);
                    
                    longvalue = 0;                    
                    rozsah(9);
                }

                TbInitialization.AppendText("Calibration finish!");
                // nastavrozsah10v and the timer enable run after all selected steps, even when no
                // box is ticked.
                nastavrozsah10v();
                ReadingTimer.Enabled = true;
                
            }
            catch (Exception e)
            {
                // Every step closes the port itself, so an exception in the middle of a branch can
                // leave it open. Closing it here keeps the next Open from throwing. All remaining
                // steps are skipped, and the message goes both to the log and to a dialog.
                if (CalibratorPort.IsOpen)
                    CalibratorPort.Close();
                TbInitialization.AppendText(e.Message + "\r\n");
                string message = e.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                ReadingTimer.Enabled = true;
            }
        }
                

        /// <summary>
        /// Called in each range branch after the span output and povolenikal. It passes 0x00F0,
        /// 0x0040 and 2 to SetMaskValue, and 0x0040 lies within the bits of 0x00F0.
        /// </summary>
        private void spankalib()
        {            
            SetMaskValue(0x00F0, 0x0040, 2);                
        }
        

        /// <summary>
        /// Reads one register into teplota with up to three attempts. readerror is true afterwards
        /// only if all three reads report a communication failure.
        /// </summary>
        private void hodnotachannelu(int register)
        {
            CreateAndRegisterVariables(register);
            mDriver.UpdateItem(mStatusItem);
            //registry
            RuntimeValueAttributes mAttrValue;
            Int64 insR = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
            teplota = insR;
            // A read counts as failed only when the CommunicationFailure flag is set in the
            // value's quality. Other quality flags are ignored.
            readerror = (mAttrValue.Quality & Quality.CommunicationFailure) == Quality.CommunicationFailure;

            if (readerror)
            {
                TbInitialization.AppendText("Com error 1... read once more!(read value)" + "\r\n");
                // Retries call UpdateItem on the same item without registering it again.
                mDriver.UpdateItem(mStatusItem);
                //registry
                insR = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
                teplota = insR;
                readerror = (mAttrValue.Quality & Quality.CommunicationFailure) == Quality.CommunicationFailure;
            }

            if (readerror)
            {
                TbInitialization.AppendText("Com error 2... read once more!(read value)" + "\r\n");
                mDriver.UpdateItem(mStatusItem);
                //registry
                insR = mStatus.GetInt64(ValueSelection.Current, out mAttrValue, ValueTransformation.Raw);
                teplota = insR;
                readerror = (mAttrValue.Quality & Quality.CommunicationFailure) == Quality.CommunicationFailure;
            }

            // No further attempt is made. teplota keeps the last value read and readerror stays
            // true for the caller.
            if (readerror)
            {
                TbInitialization.AppendText("Com error 3... read once more!(read value)" + "\r\n");
            }
        }

        /// <summary>
        /// Vytvorenie a otvorenie komunikacneho kanala serioveho alebo sietoveho a s tym spojenej komunikacnej operacie (drivera)
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            //Vytvorenie serioveho COM kanalu a driveru
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                // Serial takes the channel from mSerialChannel, indexed by the same channel number
                // used for COMCHANNEL.
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];                
                mDriver.InitDriver(null);
            }

            // TCPGate and TCP both take FormTransferChannel.mTCPChannel[channel] and build
            // identical drivers.
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];                
                mDriver.InitDriver(null);                
            }

            // If COMCHANNEL matches none of the three strings, mDriver is not replaced. After the
            // branches, the Modbus telegram time limit is set from FormTransferChannel.timeout in
            // milliseconds on whatever mDriver holds.
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                //Vytvorenie sietoveho TCP kanalu a driveru                
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];                
                mDriver.InitDriver(null);
                
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Metoda pre vytvorenie a registraciu jednej premennej
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //Premenna pre Status
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);
            //Parametre pre mod a proh zvlast
            ModbusHWAddress statusHWAddress = new ModbusHWAddress();
            // Convert.ToByte throws if adresamoduluIO is outside 0 to 255, because a Modbus
            // station number is one byte.
            statusHWAddress.StationNumber = Convert.ToByte(adresamoduluIO);
            statusHWAddress.AnalogType = AnalogType.ModulIO;
            statusHWAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Reads and writes target the same address and a single register. Reads use Read
            // Holding Registers and writes use Write Multiple Registers.
            statusHWAddress.ReadStartingAddress = register;
            statusHWAddress.ReadQuantityInputs = 0x01;
            statusHWAddress.WriteStartingAddress = register;
            statusHWAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;                                            
            // The address object becomes the variable's communication parameters, which the driver
            // uses when it updates the item.
            mStatus.CommunicationParameters = statusHWAddress;
            //Vytvorenie objektu iterujuceho premennu
            mStatusItem = new UpdaterItem(mStatus);
            //Vytvorenie zoznamu aktualizujucich premennych
            UpdaterItemsList itemsList = new UpdaterItemsList();
            // The new item is the only entry in its list. Each call registers a fresh list and
            // overwrites mStatus and mStatusItem, so earlier items can no longer be reached
            // through these fields.
            itemsList.Add(mStatusItem);
            //Registracia aktualizujucich premennych
            mDriver.RegisterData(itemsList);
        }
    }
}
