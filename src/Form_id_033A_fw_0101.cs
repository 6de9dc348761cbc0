/*
 * Runs a calibration and check of the eight analog inputs AI1–AI8 for each range the operator
 * ticked (0–1600 Ω, 0–5000 Ω, 0–10 V, 0–20 mA). For each range it looks for a reference calibrator
 * on every port in `ports` by sending "*IDN?" and matching the reply. It then drives the
 * calibrator to a zero point and a full-scale point, issuing SetMaskValue writes after each one
 * settles. Next it sets a mid-scale point, reads one register through the Modbus driver and logs
 * the deviation as OK or BAD in TbInfo. At the end it restores the channel setting, re-reads the
 * ranges and turns ReadingTimer on.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation;
using ModComTool;

namespace Caldelio
{
  public partial class Form_id_033A_fw_0101 : Form
  {
    /// <summary>
    /// Blocks the calling thread with Thread.Sleep for the whole sequence; one resistance range on
    /// a Calys10 alone sleeps about 24 to 27 seconds. Ranges run one after another in a fixed order
    /// (1600 Ω, 5000 Ω, 10 V, 20 mA), and each range scans the ports again from the start.
    /// </summary>
    private void kalibrujnew()
    {
      // Milliseconds. delayCalys10 is the settle time after the mask writes at each point;
      // delayCalys10reset is the wait after a new calibrator output before anything reads or
      // writes the inputs. The Meate branches also use delayCalys10 after their mask writes.
      int delayCalys10 = 5000;
      int delayCalys10reset = 3000;

      // Waits used by the Meate and "Calys 75" branches after changing the output, in place of
      // delayCalys10reset; delayCalys75 and delayCalys75reset are both 2000 ms.
      int delayCalys75 = 2000;
      int delayCalys75reset = 2000;

      // Becomes SerialPort.ReadTimeout, so a port with nothing answering "*IDN?" costs 2 s before
      // ReadLine throws TimeoutException and the scan moves on.
      int portWaitingRead = 2000;

      kalibrator = new Calib();

      try
      {
        // The prompt is shown only once, before any port is opened, and only when at least one
        // range is selected. Its DialogResult is not checked, so closing the box still starts the
        // calibration.
        if (ChBInitializationRange0_1600Ohm.Checked || ChBInitializationRange0_5000Ohm.Checked || ChBInitializationRange0_10V.Checked || ChBInitializationRange0_20mA.Checked)
        {
          // Display a message box indicating that the cables calibrator must be connected.
          string message = "Connect calibrator on clips AI1 - AGND";
          string caption = "Connect calibrator";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          // Displays the MessageBox.
          result = MessageBox.Show(message, caption, buttons);

          TbInfo.AppendText("Calibrating...\r\n");
        }

        // The 1600 Ω range accepts either calibrator in a single port loop: whichever of "CALYS10"
        // or "MEATE" appears in the reply on the first matching port is used.
        if (ChBInitializationRange0_1600Ohm.Checked)
        {
          bool calibratorFound = false;
          // If `ports` is empty the loop body never runs and only the "None connected calibrator!"
          // line is logged. A port whose reply matches neither name falls through both ifs and the
          // next iteration closes it.
          foreach (string portsAdvanced in ports)
          {
            try
            {
              //Opening port
              if (CalibratorSerialPort.IsOpen)
              {
                CalibratorSerialPort.Close();
                // SerialPort does not allow PortName to change while the port is open, so the
                // previous port is closed first. The one-second pause gives the driver time to
                // release it before the next Open.
                System.Threading.Thread.Sleep(1000);
              }
              CalibratorSerialPort.PortName = portsAdvanced;
              CalibratorSerialPort.BaudRate = 9600;
              CalibratorSerialPort.Open();
              // Set after Open but before the first ReadLine, so it still governs the
              // identification read.
              CalibratorSerialPort.ReadTimeout = portWaitingRead;

              //Checking calibrator
              CalibratorSerialPort.Write("*IDN?\n");
              // ReadLine returns text up to the port's NewLine (by default "\n"). A timeout or any
              // I/O error, and also any exception later in the calibration steps, jumps to the
              // catch below, which goes on to the next port.
              string returnMessage = CalibratorSerialPort.ReadLine();

              //First calibrator [Calys10]
              if (returnMessage.Contains("CALYS10"))
              {
                //Remoting the calibrator
                CalibratorSerialPort.Write("REM\n");

                //Set channels to init values
                SetMaskValue(0xffff, 0x3333, 4);
                // Channel groups 4 and 5 get the same value. Each range uses its own value (0x3333
                // here, 0x5555 for 5000 Ω, 0x2222 for 10 V, 0x4444 for 20 mA), and 0x2222 is
                // written back at the end of the method.
                SetMaskValue(0xffff, 0x3333, 5);

                //Spustin rezimu generovani rezistoru (Ohm)
                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");

                //0 Ohm kalibrace
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                // The zero output must be stable before the two writes on index 2 that follow it;
                // 3000 ms is allowed.
                System.Threading.Thread.Sleep(delayCalys10reset);

                // Each calibration point takes the same pair of writes on index 2: first 0x80
                // under mask 0x80, then under mask 0xf0 a value that is 0x20 after the zero point
                // and 0x40 after the full-scale point. Only this Calys10 1600 Ω branch puts a 200
                // ms pause between them.
                SetMaskValue(0x80, 0x80, 2);

                System.Threading.Thread.Sleep(200);

                SetMaskValue(0xf0, 0x20, 2);

                // The device gets 5 s after the point is applied before the calibrator output
                // changes.
                System.Threading.Thread.Sleep(delayCalys10);

                //1600 Ohm kalibrace
                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                // Full scale (1.6e3 Ω) gets the same 3000 ms settle as the zero point before the
                // 0x40 sequence.
                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                System.Threading.Thread.Sleep(200);

                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //800 Ohm kalibrace
                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                // The mid-scale point takes no mask writes; the two sleeps (3 s + 5 s) only let
                // the input settle before the check read.
                System.Threading.Thread.Sleep(delayCalys10reset);

                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                // CreateAndRegisterVariables(6) runs before the read, UpdateItem then pulls a
                // fresh value for mStatusItem, and GetInt64 with ValueSelection.Updated takes that
                // value. The out attributes are ignored.
                mDriver.UpdateItem(mStatusItem);
                // The cast to short keeps the low 16 bits, so readings run from -32768 to 32767; a
                // raw 0xFFFF would come out as -1. The result is kept in the field longvalue.
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 8000);
                // 800 Ω is expected to read 8000 counts, so 10 counts = 1 Ω. For example, a
                // reading of 8013 gives deviation 13 (BAD) and range "1.3"; a reading of 7995
                // gives deviation 5 (OK) and range "-0.5". The range keeps its sign, the piece
                // count does not.
                double deviationfloat = longvalue - 8000;
                deviationfloat = deviationfloat / 10;
                string deviationrange = string.Format("{0:F1}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  // The pass test is strictly under 10 counts, so a deviation of exactly 10 (1.0
                  // Ω) is logged as BAD.
                  TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|BAD|\r\n");
                }
                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                // Puts the Calys10 back to a zero 5 V output and then sends "LOC". These writes do
                // not wait for a reply.
                CalibratorSerialPort.Write("LOC\n");
                calibratorFound = true;
                // Stops the scan at the first calibrator that completes; the port stays open until
                // the next range closes it or the close at the end of the method.
                break;
              }

              //Second calibrator [Meate]
              if (returnMessage.Contains("MEATE"))
              {
                // The Meate instrument takes a different command set; "FO", "FS", "F0" and the
                // "A<value>" setpoints are sent exactly as written, with no identification or
                // reply check after them.
                CalibratorSerialPort.Write("FO\n");

                //Set channels to init values
                SetMaskValue(0xffff, 0x3333, 4);
                SetMaskValue(0xffff, 0x3333, 5);

                //Spustin rezimu generovani rezistoru (Ohm)
                CalibratorSerialPort.Write("FS\n");

                // Only delayCalys75 (2000 ms) is waited before the writes here, and the index 2
                // writes follow each other without the 200 ms gap of the Calys10 branch.
                System.Threading.Thread.Sleep(delayCalys75);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x20, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //Nastavení kalibrátoru na 1600 Ohmů
                CalibratorSerialPort.Write("F0\n");
                CalibratorSerialPort.Write("A1600.0\n");
                System.Threading.Thread.Sleep(delayCalys75);

                SetMaskValue(0x80, 0x80, 2);
                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //Nastavení kalibrátoru na 800 Ohmů
                CalibratorSerialPort.Write("A800.0\n");
                System.Threading.Thread.Sleep(delayCalys75);


                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                // Same read and 8000-count evaluation as the Calys10 branch, so results from both
                // instruments are logged in the same format.
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 8000);
                double deviationfloat = longvalue - 8000;
                deviationfloat = deviationfloat / 10;
                string deviationrange = string.Format("{0:F1}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|BAD|\r\n");
                }

                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("FO\n");
                calibratorFound = true;
                break;
              }
            }
            catch { continue; }
          }
          // Logged both when no port replied with a known name and when every matching attempt
          // threw before reaching its break.
          if (!calibratorFound)
            TbInfo.AppendText("None connected calibrator!\r\n");
        }

        // Same structure as the 1600 Ω range, with value 0x5555 for groups 4 and 5 and mid-scale
        // at 2500 Ω.
        if (ChBInitializationRange0_5000Ohm.Checked)
        {
          bool calibratorFound = false;
          foreach (string portsAdvanced in ports)
          {
            try
            {
              //Opening port
              if (CalibratorSerialPort.IsOpen)
              {
                CalibratorSerialPort.Close();
                System.Threading.Thread.Sleep(1000);
              }
              CalibratorSerialPort.PortName = portsAdvanced;
              CalibratorSerialPort.BaudRate = 9600;
              CalibratorSerialPort.Open();
              CalibratorSerialPort.ReadTimeout = portWaitingRead;

              //Checking calibrator
              CalibratorSerialPort.Write("*IDN?\n");
              string returnMessage = CalibratorSerialPort.ReadLine();

              //First calibrator [Calys10]
              if (returnMessage.Contains("CALYS10"))
              {
                //Remoting the calibrator
                CalibratorSerialPort.Write("REM\n");

                // Unlike the 1600 Ω branch, this one waits 3 s after "REM" before the first mask
                // writes.
                System.Threading.Thread.Sleep(delayCalys10reset);

                // Here the channel value is written before any output range is set on the
                // calibrator, while the 1600 Ω Meate branch writes it after "FO".
                SetMaskValue(0xffff, 0x5555, 4);
                SetMaskValue(0xffff, 0x5555, 5);

                //Spustin rezimu generovani rezistoru (Ohm)
                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");

                //0 Ohm kalibrace
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x20, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //5000 Ohm kalibrace
                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //2500 Ohm kalibrace
                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");

                System.Threading.Thread.Sleep(delayCalys10reset);


                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                // 25000 counts is expected at 2500 Ω, which still fits in the signed 16-bit range
                // (max 32767), so the cast does not wrap it.
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 25000);
                // 10 counts = 1 Ω again. For example, a reading of 25008 gives deviation 8 (OK)
                // and range "0.8"; a reading of 24985 gives deviation 15 (BAD) and range "-1.5".
                double deviationfloat = longvalue - 25000;
                deviationfloat = deviationfloat / 10;
                string deviationrange = string.Format("{0:F1}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|BAD|\r\n");
                }
                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                CalibratorSerialPort.Write("LOC\n");
                calibratorFound = true;
                break;
              }

              //Second calibrator [Meate]
              if (returnMessage.Contains("MEATE"))
              {
                // Meate path for 5000 Ω: the 5000 Ω and 2500 Ω setpoints use "A5000.0" and
                // "A2500.0" with the same waits as the 1600 Ω Meate branch.
                CalibratorSerialPort.Write("FO\n");

                SetMaskValue(0xffff, 0x5555, 4);
                SetMaskValue(0xffff, 0x5555, 5);

                CalibratorSerialPort.Write("FS\n");

                System.Threading.Thread.Sleep(delayCalys75);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x20, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //Nastavení kalibrátoru na 5000 Ohmů
                CalibratorSerialPort.Write("F0\n");
                CalibratorSerialPort.Write("A5000.0\n");
                System.Threading.Thread.Sleep(delayCalys75);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //Nastavení kalibrátoru na 2500 Ohmů
                CalibratorSerialPort.Write("A2500.0\n");
                System.Threading.Thread.Sleep(delayCalys75);


                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 25000);
                // Same 25000-count target and tolerance as the Calys10 5000 Ω path.
                double deviationfloat = longvalue - 25000;
                deviationfloat = deviationfloat / 10;
                string deviationrange = string.Format("{0:F1}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " Ohm\t|BAD|\r\n");
                }

                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("FO\n");
                calibratorFound = true;
                break;
              }
            }
            catch { continue; }
          }
          if (!calibratorFound)
            TbInfo.AppendText("None connected calibrator!\r\n");
        }

        // For voltage, the first loop accepts only a Calys10. A second full port scan for a "Calys
        // 75" runs only if none was found, so with no calibrator attached every port is tried
        // twice.
        if (ChBInitializationRange0_10V.Checked)
        {
          bool calibratorFound = false;
          // Loop trought available ports, calibrator response should be easiest way to determine the ideal com port
          foreach (string portsAdvanced in ports)
          {
            try
            {
              //Opening port
              if (CalibratorSerialPort.IsOpen)
              {
                CalibratorSerialPort.Close();
                System.Threading.Thread.Sleep(1000);
              }
              CalibratorSerialPort.PortName = portsAdvanced;
              CalibratorSerialPort.BaudRate = 9600;
              CalibratorSerialPort.Open();
              CalibratorSerialPort.ReadTimeout = portWaitingRead;

              //Checking calibrator
              CalibratorSerialPort.Write("*IDN?\n");
              string returnMessage = CalibratorSerialPort.ReadLine();

              //First calibrator [Calys10]
              if (returnMessage.Contains("CALYS10"))
              {
                //Remoting the calibrator
                CalibratorSerialPort.Write("REM\n");

                // Waits 3 s after "REM" before the channel writes, as in the 5000 Ω branch.
                System.Threading.Thread.Sleep(delayCalys10reset);

                // 0x2222 is also the value written back at the end of the method.
                SetMaskValue(0xffff, 0x2222, 4);
                SetMaskValue(0xffff, 0x2222, 5);

                //Spustin rezimu generovani voltu (V)
                CalibratorSerialPort.Write("RANGE_OUT V50\n");

                //0 V vystup pro kalibraci
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                // Zero volts is followed by the 0x20 write, and 10 V later by the 0x40 write, as
                // in the resistance ranges.
                SetMaskValue(0xf0, 0x20, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //10 V kalibrace
                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //5 V kalibrace
                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");

                System.Threading.Thread.Sleep(delayCalys10reset);


                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                // 5 V mid-scale is expected to read 5000 counts, so 1000 counts = 1 V.
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 5000);
                // Reported with three decimals in volts. For example, a reading of 5007 gives
                // deviation 7 (OK) and range "0.007"; a reading of 4988 gives deviation 12 (BAD)
                // and range "-0.012".
                double deviationfloat = longvalue - 5000;
                deviationfloat = deviationfloat / 1000;
                string deviationrange = string.Format("{0:F3}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " V\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " V\t|BAD|\r\n");
                }
                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                CalibratorSerialPort.Write("LOC\n");
                calibratorFound = true;
                break;
              }
            }
            catch { continue; }
          }
          //Second calibrator [Meate]
          if (!calibratorFound)
          {
            // Second scan, opened again from the first port, because the first loop broke out only
            // for a Calys10.
            foreach (string portsAdvanced in ports)
            {
              try
              {
                //Opening port
                if (CalibratorSerialPort.IsOpen)
                {
                  CalibratorSerialPort.Close();
                  System.Threading.Thread.Sleep(1000);
                }
                CalibratorSerialPort.PortName = portsAdvanced;
                CalibratorSerialPort.BaudRate = 9600;
                CalibratorSerialPort.Open();
                CalibratorSerialPort.ReadTimeout = portWaitingRead;

                //Checking calibrator
                CalibratorSerialPort.Write("*IDN?\n");
                string returnMessage = CalibratorSerialPort.ReadLine();
                // The match is case-sensitive and includes the space, so the reply must contain
                // "Calys 75" exactly.
                if (returnMessage.Contains("Calys 75"))
                {
                  //Remoting the calibrator
                  CalibratorSerialPort.Write("REM\n");

                  System.Threading.Thread.Sleep(delayCalys10reset);

                  SetMaskValue(0xffff, 0x2222, 4);
                  SetMaskValue(0xffff, 0x2222, 5);

                  // This instrument is driven with SCPI-style SOUR:VOLT commands, range first and
                  // then the zero level, before the 2000 ms settle.
                  CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                  CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");

                  // The waits here use delayCalys75reset (2000 ms) where the Calys10 used 3000 ms;
                  // the 5000 ms settle after the mask writes is the same.
                  System.Threading.Thread.Sleep(delayCalys75reset);

                  SetMaskValue(0x80, 0x80, 2);

                  SetMaskValue(0xf0, 0x20, 2);

                  System.Threading.Thread.Sleep(delayCalys10);

                  //10 V kalibrace
                  CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                  System.Threading.Thread.Sleep(delayCalys75reset);

                  SetMaskValue(0x80, 0x80, 2);

                  SetMaskValue(0xf0, 0x40, 2);

                  System.Threading.Thread.Sleep(delayCalys10);

                  //5 V kalibrace
                  CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");

                  System.Threading.Thread.Sleep(delayCalys75reset);


                  System.Threading.Thread.Sleep(delayCalys10);

                  //Reading initial 0x0440 register
                  CreateAndRegisterVariables(6);
                  mDriver.UpdateItem(mStatusItem);
                  // Same read and 5000-count evaluation as the Calys10 voltage path.
                  longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                  //Evaluating read value
                  double deviation = Math.Abs(longvalue - 5000);
                  double deviationfloat = longvalue - 5000;
                  deviationfloat = deviationfloat / 1000;
                  string deviationrange = string.Format("{0:F3}", deviationfloat);

                  //Compare desired value
                  if (deviation < 10)
                  {
                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " V\t|OK|\r\n");
                  }
                  else
                  {
                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " V\t|BAD|\r\n");
                  }

                  //Vracení kalibrátoru do původního stavu
                  CalibratorSerialPort.Write("RANGE_OUT V5\n");
                  CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                  CalibratorSerialPort.Write("LOC\n");
                  calibratorFound = true;
                  break;
                }
              }
              catch { continue; }
            }
          }
          // Reached with calibratorFound still false only after both scans have gone through every
          // port.
          if (!calibratorFound)
            TbInfo.AppendText("None connected calibrator!\r\n");
        }
        // Current range: the operator has to change a DIP switch, so each calibrator branch
        // brackets the run with one prompt before it and one after. Channel value 0x4444 is used,
        // with 10 mA mid-scale.
        if (ChBInitializationRange0_20mA.Checked)
        {
          bool calibratorFound = false;
          // Declared outside the loops so the second-scan branch and the closing prompt can reuse
          // them.
          string message = "";
          string caption = "";
          MessageBoxButtons buttons;
          DialogResult result;
          // Loop trought available ports, calibrator response should be easiest way to determine the ideal com port
          foreach (string portsAdvanced in ports)
          {
            try
            {
              //Opening port
              if (CalibratorSerialPort.IsOpen)
              {
                CalibratorSerialPort.Close();
                System.Threading.Thread.Sleep(1000);
              }
              CalibratorSerialPort.PortName = portsAdvanced;
              CalibratorSerialPort.BaudRate = 9600;
              CalibratorSerialPort.Open();
              CalibratorSerialPort.ReadTimeout = portWaitingRead;

              //Checking calibrator
              CalibratorSerialPort.Write("*IDN?\n");
              string returnMessage = CalibratorSerialPort.ReadLine();

              //First calibrator [Calys10]
              if (returnMessage.Contains("CALYS10"))
              {
                //Remoting the calibrator
                CalibratorSerialPort.Write("REM\n");
                // The prompt comes after "REM" but before any output is set, so the switch is
                // changed while the calibrator is still at its previous output.
                message = "Set current range on DIP switch!";
                caption = "Set current range on DIP switch!";
                buttons = MessageBoxButtons.OK;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                SetMaskValue(0xffff, 0x4444, 4);
                SetMaskValue(0xffff, 0x4444, 5);

                // Range "MA24" is selected and the output set to zero before the 3 s settle and
                // the first mask writes.
                CalibratorSerialPort.Write("RANGE_OUT MA24\n");

                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x20, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //20 mA kalibrace
                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");

                System.Threading.Thread.Sleep(delayCalys10reset);

                SetMaskValue(0x80, 0x80, 2);

                SetMaskValue(0xf0, 0x40, 2);

                System.Threading.Thread.Sleep(delayCalys10);

                //10 mA kalibrace
                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");

                System.Threading.Thread.Sleep(delayCalys10reset);


                System.Threading.Thread.Sleep(delayCalys10);

                //Reading initial 0x0440 register
                CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                //Evaluating read value
                double deviation = Math.Abs(longvalue - 10000);
                // 10 mA is expected to read 10000 counts, so 1000 counts = 1 mA. For example, a
                // reading of 10009 gives deviation 9 (OK) and range "0.009"; a reading of 9990
                // gives deviation 10 (BAD) and range "-0.010".
                double deviationfloat = longvalue - 10000;
                deviationfloat = deviationfloat / 1000;
                string deviationrange = string.Format("{0:F3}", deviationfloat);

                //Compare desired value
                if (deviation < 10)
                {
                  TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " mA\t|OK|\r\n");
                }
                else
                {
                  TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " mA\t|BAD|\r\n");
                }
                //Vracení kalibrátoru do původního stavu
                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                CalibratorSerialPort.Write("LOC\n");
                // The closing prompt appears only after the calibrator has been put back to local.
                // It reuses the `buttons` set before the first prompt.
                message = "UnSet current range!";
                caption = "UnSet current range!";

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);

                calibratorFound = true;
                break;
              }
            }
            catch { continue; }
          }

          //Second calibrator [Meate]
          if (!calibratorFound)
          {
            // Fallback scan for a "Calys 75" current source, entered only when no Calys10
            // completed.
            foreach (string portsAdvanced in ports)
            {
              try
              {
                //Opening port
                if (CalibratorSerialPort.IsOpen)
                {
                  CalibratorSerialPort.Close();
                  System.Threading.Thread.Sleep(1000);
                }
                CalibratorSerialPort.PortName = portsAdvanced;
                CalibratorSerialPort.BaudRate = 9600;
                CalibratorSerialPort.Open();
                CalibratorSerialPort.ReadTimeout = portWaitingRead;

                //Checking calibrator
                CalibratorSerialPort.Write("*IDN?\n");
                string returnMessage = CalibratorSerialPort.ReadLine();
                if (returnMessage.Contains("Calys 75"))
                {
                  // Here the DIP-switch prompt is shown before "REM" is sent, the reverse of the
                  // Calys10 order.
                  message = "Set current range!";
                  caption = "Set current range!";
                  buttons = MessageBoxButtons.OK;

                  // Displays the MessageBox.
                  result = MessageBox.Show(message, caption, buttons);

                  //Remoting the calibrator
                  CalibratorSerialPort.Write("REM\n");

                  SetMaskValue(0xffff, 0x4444, 4);
                  SetMaskValue(0xffff, 0x4444, 5);

                  // Current range 24 mA with SOUR:CURR setpoints; the zero, 20 mA and 10 mA steps
                  // follow the same timing as the Calys 75 voltage path.
                  CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                  CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");

                  System.Threading.Thread.Sleep(delayCalys75reset);

                  SetMaskValue(0x80, 0x80, 2);

                  SetMaskValue(0xf0, 0x20, 2);

                  System.Threading.Thread.Sleep(delayCalys10);

                  //20 mA kalibrace
                  CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                  System.Threading.Thread.Sleep(delayCalys75reset);

                  SetMaskValue(0x80, 0x80, 2);

                  SetMaskValue(0xf0, 0x40, 2);

                  System.Threading.Thread.Sleep(delayCalys10);

                  //10 mA kalibrace
                  CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");

                  System.Threading.Thread.Sleep(delayCalys75reset);


                  System.Threading.Thread.Sleep(delayCalys10);

                  //Reading initial 0x0440 register
                  CreateAndRegisterVariables(6);
                  mDriver.UpdateItem(mStatusItem);
                  longvalue = (short)mStatus.GetInt64(ValueSelection.Updated, out RuntimeValueAttributes attributes, ValueTransformation.None);

                  //Evaluating read value
                  double deviation = Math.Abs(longvalue - 10000);
                  // Same 10000-count target and three-decimal mA report as the Calys10 current
                  // path.
                  double deviationfloat = longvalue - 10000;
                  deviationfloat = deviationfloat / 1000;
                  string deviationrange = string.Format("{0:F3}", deviationfloat);

                  //Compare desired value
                  if (deviation < 10)
                  {
                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " mA\t|OK|\r\n");
                  }
                  else
                  {
                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + deviation.ToString() + "\tDevi. range: " + deviationrange + " mA\t|BAD|\r\n");
                  }

                  //Vracení kalibrátoru do původního stavu
                  CalibratorSerialPort.Write("RANGE_OUT V5\n");
                  CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                  CalibratorSerialPort.Write("LOC\n");
                  message = "UnSet current range!";
                  caption = "UnSet current range!";
                  buttons = MessageBoxButtons.OK;

                  // Displays the MessageBox.
                  result = MessageBox.Show(message, caption, buttons);

                  // calibratorFound is set only after both prompts, so an exception from any step
                  // before it makes the scan try the next port.
                  calibratorFound = true;
                  break;
                }
              }
              catch { continue; }
            }
          }
          // Logged when neither the Calys10 scan nor the Calys 75 scan completed.
          if (!calibratorFound)
            TbInfo.AppendText("None connected calibrator!\r\n");
        }

        //Closing the port
        if (CalibratorSerialPort.IsOpen)
        {
          // Only the last port used is still open at this point; the 1 s pause matches the one
          // inside the scans.
          CalibratorSerialPort.Close();
          System.Threading.Thread.Sleep(1000);
        }

        // Revert to initialization values
        SetMaskValue(0xffff, 0x2222, 4);
        // Runs whether or not any calibrator was found, so groups 4 and 5 end on 0x2222 even if
        // nothing was calibrated.
        SetMaskValue(0xffff, 0x2222, 5);

        // Gives the device a second after the restore writes before the ranges are read back.
        System.Threading.Thread.Sleep(1000);
        // allowwrite is false only while ReadAIRange runs; the finally sets it back to true even
        // if ReadAIRange throws.
        allowwrite = false;
        // Any exception from ReadAIRange passes through the finally to the empty outer catch and
        // is not reported.
        try { ReadAIRange(); } finally { allowwrite = true; }
      }
      catch { }

      // Outside the outer try, so it runs after a normal run and after any swallowed exception.
      ReadingTimer.Enabled = true;
    }
  }
}
