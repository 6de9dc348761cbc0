/*
 * Drives an external calibrator over a serial port to check the device's analog inputs range by
 * range, then optionally walks the relay outputs, writing each result line to TbInfo. kalibruj
 * runs the main sequence. For each checked range it writes configuration values with SetMaskValue
 * and has the calibrator output zero and then full scale, with a SetMaskValue pair after each. It
 * then outputs mid-scale and reads the device back through mDriver and mStatus to compare against
 * a fixed expected count. The calibrator port is opened once, shared by every range block, and
 * closed after LOC at the end or in the catch handler. The fields longvalue, mStatus and
 * mStatusItem are overwritten by every read, including the one in readiniceprom.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;
using System.Threading;
using System.Data;
namespace Caldelio
{
    public partial class Form_id_8103_fw_0102 : Form
    {
        /// <summary>
        /// Runs the checked ranges in the fixed order 1, 2, 5, 6, 3, 4, blocking in Thread.Sleep
        /// between steps. Range 1 sleeps 9 s in total and every other range block sleeps 16 s, and
        /// the relay walk adds about 6.4 s. Any exception jumps to the catch, which sets the
        /// calibrator and four configuration indexes back to their end-of-run values when the port
        /// is open. ReadingTimer is enabled on both exits.
        /// </summary>
        private void kalibruj()
        {
            try
            {


                // Ranges 1 and 2 share the AI1 clips, so one prompt covers both. The dialog result
                // is never read; the box only pauses the sequence until OK is pressed.
                if (ChBRange1.Checked | ChBRange2.Checked)
                {
                    string stalr3 = "Connect calibrator on clips AI1 - AGND";
                    string strr4 = "Connect calibrator";
                    MessageBoxButtons buttonss1 = MessageBoxButtons.OK;
                    DialogResult resultss2 = MessageBox.Show(stalr3, strr4, buttonss1);
                }
                // Open throws if the port is already open, and the catch handler then runs with
                // IsOpen true and closes it. The 500 ms wait comes before REM, the first command,
                // and every command sent later is terminated with \n.
                CalibratorSerialPort.Open();
                System.Threading.Thread.Sleep(500);
                CalibratorSerialPort.Write("REM\n");
                TbInfo.AppendText("Calibrator connected\r\n");
                TbInfo.AppendText("Calibrating...\r\n");



                if (ChBRange1.Checked)
                {
                    // Range 1 passes 13107 (0x3333, one nibble repeated four times) with first
                    // argument 65535 for both 6 and 7 before any calibrator output. Range 2 and
                    // the final restore use 21845 (0x5555) on the same pair.
                    SetMaskValue(65535, 13107, 6);
                    SetMaskValue(65535, 13107, 7);


                    // The calibrator is switched to its OHM5000 output and set to 0 first, and 2 s
                    // pass before the first SetMaskValue pair.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    // This 128 then 240/32 pair on 4 is made while the calibrator holds 0 Ohm, and
                    // the later pair with 64 is made while it holds 1600 Ohm. Reordering the OUT
                    // commands would pair the 32 write with full scale and the 64 write with zero.
                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 32, 4);
                    System.Threading.Thread.Sleep(1000);

                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 64, 4);
                    System.Threading.Thread.Sleep(1000);
                    // 800 Ohm is half of the 1600 Ohm full scale. The 3 s wait after it comes
                    // before the reading, so the value read belongs to this output.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(3000);

                    // The reading is taken by CreateAndRegisterVariables(37) and then
                    // mDriver.UpdateItem, after which mStatus is read raw. The short cast keeps
                    // only the low 16 bits as a signed value, so anything above 32767 turns
                    // negative; the expected counts in this method stay below that.
                    CreateAndRegisterVariables(37);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    // The expected count is 8000 for 800 Ohm, so one count is 0.1 Ohm. sss is the
                    // unsigned distance in counts and sss2 is the signed error in Ohm. For a
                    // reading of 8006, sss is 6 and sss3 is "0.6", formatted with the current
                    // culture's decimal separator.
                    double sss = Math.Abs(longvalue - 8000);
                    double sss2 = longvalue - 8000;
                    sss2 = sss2 / 10;
                    string sss3 = String.Format("{0:F1}", sss2);
                    // The limit is strictly under 10 counts, so exactly 10 already fails. A
                    // reading of 7990 logs 10 counts and -1.0 Ohm and is marked BAD.
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|BAD|\r\n");

                    // Every range block ends by setting the calibrator back to RANGE_OUT V5 at 0,
                    // so the next block always starts from the same calibrator state.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                if (ChBRange2.Checked)
                {

                    // Range 2 passes 21845 for 6 and 7, then repeats range 1's zero and full-scale
                    // sequence with a 5000 Ohm full scale and longer waits.
                    SetMaskValue(65535, 21845, 6);
                    SetMaskValue(65535, 21845, 7);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 32, 4);
                    System.Threading.Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 4);
                    SetMaskValue(240, 64, 4);
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(6000);


                    CreateAndRegisterVariables(37);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    // The expected count is 25000 for the 2500 Ohm mid-scale output, again at 0.1
                    // Ohm per count. 25000 still fits in the signed 16-bit range that the short
                    // cast allows.
                    double sss = Math.Abs(longvalue - 25000);
                    double sss2 = longvalue - 25000;
                    sss2 = sss2 / 10;
                    string sss3 = String.Format("{0:F1}", sss2);
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|BAD|\r\n");





                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                }

                // This prompt appears if any AI9 range is checked. Ranges 5, 6, 3 and 4 then pass
                // 8 and 9 for configuration, make their SetMaskValue pairs on 5 and take their
                // readings with 45.
                if (ChBRange5.Checked | ChBRange6.Checked | ChBRange3.Checked | ChBRange4.Checked)
                {
                    string stalr = "Connect calibrator on clips AI9 - AGND";
                    string strr2 = "Connect calibrator";
                    MessageBoxButtons buttonss = MessageBoxButtons.OK;
                    DialogResult resultss = MessageBox.Show(stalr, strr2, buttonss);
                }

                if (ChBRange5.Checked)
                {
                    // Voltage range 5 passes 8738 (0x2222) for 8 and 9 and uses the calibrator's
                    // V50 output, with 10 V as full scale and 5 V as mid-scale.
                    SetMaskValue(65535, 8738, 8);
                    SetMaskValue(65535, 8738, 9);

                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    // Here one count is 1 mV: 5000 counts stand for 5 V, and the error is divided
                    // by 1000 and shown with three decimals. A reading of 4993 gives sss 7 and
                    // sss3 "-0.007", which passes.
                    double sss = Math.Abs(longvalue - 5000);
                    double sss2 = longvalue - 5000;
                    sss2 = sss2 / 1000;
                    string sss3 = String.Format("{0:F3}", sss2);
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " V\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI9-AI16 (0-10 V)   \tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " V\t|BAD|\r\n");





                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");


                }
                if (ChBRange6.Checked)
                {

                    // The plug prompt blocks before any write for this range. The matching unplug
                    // prompt is shown only after the calibrator is back at V5 0, so ranges 3 and 4
                    // run after the current range has been unplugged.
                    string stalr = "Plug current range!";
                    string strr2 = "Plug current range!";
                    MessageBoxButtons buttonss = MessageBoxButtons.OK;
                    DialogResult resultss = MessageBox.Show(stalr, strr2, buttonss);

                    // 17476 is 0x4444 and is passed for 8 and 9. The calibrator is switched to
                    // MA24 and drives 0, then 20 mA, then 10 mA.
                    SetMaskValue(65535, 17476, 8);
                    SetMaskValue(65535, 17476, 9);

                    CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    // 10000 counts stand for 10 mA, so one count is 1 µA. A reading of 10012 logs
                    // 12 counts and 0.012 mA and fails.
                    double sss = Math.Abs(longvalue - 10000);
                    double sss2 = longvalue - 10000;
                    sss2 = sss2 / 1000;
                    string sss3 = String.Format("{0:F3}", sss2);
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " mA\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI9-AI16 (0-20 mA)   \tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " mA\t|BAD|\r\n");




                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                    // The locals from the plug prompt are reused here. If anything in this block
                    // throws, control goes to the catch and this unplug prompt is never shown.
                    stalr = "Unplug current range!";
                    strr2 = "Unplug current range!";
                    buttonss = MessageBoxButtons.OK;
                    DialogResult resultss2 = MessageBox.Show(stalr, strr2, buttonss);
                }
                if (ChBRange3.Checked)
                {
                    // Ranges 3 and 4 repeat ranges 1 and 2 with 8 and 9, the pairs on 5 and the
                    // reading from 45. The expected counts and scaling stay at 8000 and 25000 with
                    // 0.1 Ohm per count.
                    SetMaskValue(65535, 13107, 8);
                    SetMaskValue(65535, 13107, 9);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    System.Threading.Thread.Sleep(6000);



                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    double sss = Math.Abs(longvalue - 8000);
                    double sss2 = longvalue - 8000;
                    sss2 = sss2 / 10;
                    string sss3 = String.Format("{0:F1}", sss2);
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI9-AI16 (0-1600 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|BAD|\r\n");



                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }

                if (ChBRange4.Checked)
                {
                    SetMaskValue(65535, 21845, 8);
                    SetMaskValue(65535, 21845, 9);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 32, 5);
                    System.Threading.Thread.Sleep(3000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(128, 128, 5);
                    SetMaskValue(240, 64, 5);
                    System.Threading.Thread.Sleep(2000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(6000);

                    CreateAndRegisterVariables(45);
                    mDriver.UpdateItem(mStatusItem);
                    longvalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out _, ValueTransformation.Nothing); ;

                    double sss = Math.Abs(longvalue - 25000);
                    double sss2 = longvalue - 25000;
                    sss2 = sss2 / 10;
                    string sss3 = String.Format("{0:F1}", sss2);
                    if (sss < 10)
                    {
                        TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|OK|\r\n");
                    }
                    else TbInfo.AppendText("AI9-AI16 (0-5000 Ohm)\tDev. pieces: " + sss.ToString() + "\tDevi. range: " + sss3 + " Ohm\t|BAD|\r\n");


                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");

                }


                // LOC is sent before Close so that it still reaches the calibrator. No further
                // calibrator command is sent on this path.
                CalibratorSerialPort.Write("LOC\n");

                CalibratorSerialPort.Close();

                // 6 and 7 end at 21845 and 8 and 9 at 8738, the same values the catch handler
                // writes, so both paths leave them equal. The 1 s wait comes before ReadAIRange.
                SetMaskValue(65535, 21845, 6);
                SetMaskValue(65535, 21845, 7);
                SetMaskValue(65535, 8738, 8);
                SetMaskValue(65535, 8738, 9);
                System.Threading.Thread.Sleep(1000);

                // ReadAIRange runs with allowwrite false, and the flag is set back to true only
                // after it returns. If ReadAIRange throws, the catch runs with allowwrite still
                // false.
                allowwrite = false;
                ReadAIRange();
                allowwrite = true;
                // For each of 23 and 24 in turn, every single-bit mask from 0x0001 to 0x8000 is
                // passed with an equal second argument. The same masks are then passed again in
                // the same order with 0x0000. That makes 64 calls and 63 waits of 101 ms, about
                // 6.4 s in total.
                if (CbRelays.Checked)
                {

                    SetMaskValue(0x0001, 0x0001, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0002, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0004, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0008, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0010, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0020, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0040, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0080, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0100, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0200, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0400, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0800, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x1000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x2000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x4000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x8000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0001, 0x0001, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0002, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0004, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0008, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0010, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0020, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0040, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0080, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0100, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0200, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0400, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0800, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x1000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x2000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x4000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x8000, 24);
                    System.Threading.Thread.Sleep(101);
                    // The second pass starts again at 0x0001 of 23 and differs from the first only
                    // in the zero second argument.
                    SetMaskValue(0x0001, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x0000, 23);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0001, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0002, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0004, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0008, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0010, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0020, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0040, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0080, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0100, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0200, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0400, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x0800, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x1000, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x2000, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x4000, 0x0000, 24);
                    System.Threading.Thread.Sleep(101);
                    SetMaskValue(0x8000, 0x0000, 24);
                }




            }
            catch (Exception ex)
            {
                // Nothing is restored unless the port is open, so an exception raised before Open
                // succeeded leaves both the calibrator and the configuration indexes untouched.
                // Each restore step has its own empty catch, so a failing calibrator write still
                // lets the port close and the SetMaskValue calls run.
                if (CalibratorSerialPort.IsOpen)
                {
                    try
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                        CalibratorSerialPort.Write("LOC\n");
                    }
                    catch (Exception)
                    {
                    }
                    CalibratorSerialPort.Close();
                    try
                    {
                        // These are the same four end values as on the normal path.
                        SetMaskValue(65535, 21845, 6);
                        SetMaskValue(65535, 21845, 7);
                        SetMaskValue(65535, 8738, 8);
                        SetMaskValue(65535, 8738, 9);
                    }
                    catch (Exception)
                    {
                    }
                }
                // The message is shown both in TbInfo and in a modal box. ReadingTimer is enabled
                // here and again after the catch, and setting it twice changes nothing.
                TbInfo.AppendText(ex.Message + "\r\n");
                string messageboxText = ex.Message;
                string caption = "Exception!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult tesult = MessageBox.Show(messageboxText, caption, button);
                ReadingTimer.Enabled = true;
            }
            // This runs after the normal path and after the catch, so the timer ends enabled
            // unless the catch itself throws.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Starts a TbInfo line with the current time of day in TimeSpan's default form (hours,
        /// minutes, seconds and fractional seconds) followed by ": ". The rest of the line is
        /// whatever is appended next.
        /// </summary>
        private void timenow()
        {
            string strr = Convert.ToString(DateTime.Now.TimeOfDay);
            TbInfo.AppendText(strr + ": ");
        }

        /// <summary>
        /// Reads with argument 2 through the same CreateAndRegisterVariables, UpdateItem and
        /// mStatus steps as the calibration, but without the short cast. longvalue therefore keeps
        /// the full 64-bit result.
        /// </summary>
        private void readiniceprom()
        {

            
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            longvalue = ((CommunicationVariable)mStatus).GetInt64(0, out attr, ValueTransformation.Nothing);
            // Masking with ValueQuality.Good and comparing the result to it tests that all bits of
            // Good are present, so any other flags set alongside it do not change the result.
            bool quality = ((attr.Quality & ValueQuality.Good) == ValueQuality.Good);


        }

        private void iniceprom()
        {
            // Passes 16 as both the first and the second argument, with 2 as the third, in the
            // same equal-pair form the relay walk uses.
            SetMaskValue(16, 16, 2);
        }





    }
}
