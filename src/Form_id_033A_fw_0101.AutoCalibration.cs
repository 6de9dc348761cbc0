/*
 * Drives an analog-input module over Modbus from a WinForms form and a bench calibrator. autokalib
 * steps the calibrator through a zero, a full-scale and a mid-scale point for each checked input
 * range, sends INIT and FACTORY commands through register 2, and grades the mid-scale count
 * against an expected value. iniceprom and readiniceprom write and read the item their messages
 * call "inic. eeprom", each with bounded retries, and hodnotachannelu rereads item 6 in the same
 * way. All module traffic goes through SetMaskValue, Register, or the shared mStatus/mStatusItem
 * pair that CreateAndRegisterVariables prepares and mDriver reads or writes. The timer tick takes
 * a Monitor lock on the form while it reads the eight inputs and the uptime and write counters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Data;
using ESG.Graphs.Implementation.Base;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_033A_fw_0101 : Form
    {
        /// <summary>
        /// Runs an automatic calibration for each checked range in order: 0-1600 Ohm, 0-5000 Ohm,
        /// 0-10 V, 0-20 mA. Each range sets the range masks in registers 4 and 5, applies a zero
        /// point and starts INIT, applies a full-scale point and starts FACTORY, then reads a
        /// mid-scale point and compares it with the expected count. All waits block the UI thread.
        /// Any exception ends the run. The error is reported, the calibrator output is opened,
        /// and the ranges are set back to 0-10 V and reread. The disconnect prompt is skipped.
        /// </summary>
        private void autokalib()
        {
            // The whole run, including the final reset, sits in one try. An exception from the
            // calibrator or from Modbus at any step skips the remaining ranges and goes to the
            // catch.
            try
            {
                // A new Calib object is made on every run. If this constructor throws, the
                // kalibrator field keeps whatever it held before, which is why the catch tests it
                // for null.
                kalibrator = new ModComTool.Calib();
                double devi_pieces;
                double pozadzeni;
                double devi_range;
                RuntimeValueAttributes readAttributes;
                // The connect prompt and the "Calibrating..." line appear only when at least one
                // range is checked. With none checked, the run goes straight to the disconnect
                // prompt and the reset of registers 4 and 5 to 0x2222.
                if ((ChBInitializationRange0_1600Ohm.Checked == true) || (ChBInitializationRange0_5000Ohm.Checked == true) || (ChBInitializationRange0_10V.Checked == true) || (ChBInitializationRange0_20mA.Checked == true))
                {
                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrating...\r\n");
                }
                // The range blocks share one sequence: write the range value to registers 4 and 5,
                // go to zero, send INIT, go to full scale, send FACTORY, go to mid-scale, and read
                // item 6. For this block the points are 0, 1600 and 800 Ohm.
                if (ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    // Registers 4 and 5 both receive 0x3333, the value this code ties to the
                    // 0-1600 Ohm range. The later blocks use 0x5555 (5000 Ohm), 0x2222 (10 V) and
                    // 0x4444 (20 mA).
                    SetMaskValue(0xFFFF, 0x3333, 4);

                    SetMaskValue(0xFFFF, 0x3333, 5);


                    // The zero point is applied first and given 3 s to settle, so INIT runs while
                    // the input is at 0 Ohm.
                    kalibrator.SET("R", 0);
                    Thread.Sleep(3000);

                    //INIT* AI CH 1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    // SET INIT MODULE
                    SetMaskValue(0xF0, 0x20, 2);
                    // The command goes into the 0xF0 field of register 2 after bit 0x80 has been
                    // set and held for 500 ms. Here 0x20 (INIT) is sent with the calibrator at
                    // zero, and the 4 s wait lets it finish before the output moves. Moving a
                    // calibrator step across a command would change which point that command sees.
                    Thread.Sleep(4000);

                    // The full-scale point of 1600 Ohm must be in place before FACTORY (0x40 in
                    // the 0xF0 field) is sent below.
                    kalibrator.SET("R", 1600);
                    Thread.Sleep(2000);

                    //2 FACTORY CH1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    //  SET FACTORY MODULE
                    SetMaskValue(0xF0, 0x40, 2);
                    Thread.Sleep(4000);

                    // The mid-scale check point is 800 Ohm. The expected count is 8000, so this
                    // range reads 10 counts per Ohm.
                    kalibrator.SET("R", 800);
                    Thread.Sleep(3000);


                    // Item 6 is prepared and fetched again for each range. The doublevalue field
                    // is overwritten by every block that runs.
                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    // The cast to short keeps only the low 16 bits, read as signed. A raw 0xFFF6
                    // becomes -10, which lands far from 8000 and is graded BAD.
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out readAttributes, ValueTransformation.LittleEndian);
                    // devi_pieces is the absolute error in counts, and devi_range is the signed
                    // error divided by 10 counts per Ohm. For example, 8020 gives 20 counts, BAD,
                    // and 2 Ohm.
                    devi_pieces = System.Math.Abs(doublevalue - 8000);
                    devi_range = (doublevalue - 8000) / 10;
                    string deviationText = string.Format("{0:F1}", devi_range);

                    // The limit is strict. A reading of 7990 is off by exactly 10 counts and is
                    // reported BAD.
                    if (devi_pieces < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + devi_pieces.ToString() + "\t" + "Devi. range: " + deviationText + " Ohm" + "\t" + "|OK|" + "\r\n");

                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + devi_pieces.ToString() + "\t" + "Devi. range: " + deviationText + " Ohm" + "\t" + "|BAD|" + "\r\n");
                        // A BAD result unchecks every later range, so their if-blocks are skipped
                        // for the rest of this run. The boxes stay unchecked on the form
                        // afterwards.
                        ChBInitializationRange0_5000Ohm.Checked=false;
                        ChBInitializationRange0_10V.Checked=false;
                        ChBInitializationRange0_10V.Checked=false;
                        ChBInitializationRange0_20mA.Checked=false;
                    }

                    if (ChBInitializationRange0_5000Ohm.Checked == false)
                    {
                        kalibrator.SET("OPEN", 0);
                    }
                    // The calibrator output is opened before the next range writes new values to
                    // registers 4 and 5.
                    kalibrator.SET("OPEN", 0);

                }

                // This block also runs on its own when 0-1600 Ohm wasn't checked. The 0x5555 range
                // uses points 0, 5000 and 2500 Ohm.
                if (ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x5555, 4);

                    SetMaskValue(0xFFFF, 0x5555, 5);


                    // The zero point settles for 2 s here, against 3 s in the 1600 Ohm block.
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    //INIT* AI CH 1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    // SET INIT MODULE
                    SetMaskValue(0xF0, 0x20, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("R", 5000);
                    Thread.Sleep(3000);

                    //2 FACTORY CH1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    //  SET FACTORY MODULE
                    SetMaskValue(0xF0, 0x40, 2);
                    Thread.Sleep(4000);

                    // The mid-scale point is 2500 Ohm with an expected count of 25000, again 10
                    // counts per Ohm.
                    kalibrator.SET("R", 2500);
                    Thread.Sleep(3000);


                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    // 25000 still fits in a signed 16-bit value. Any raw count above 32767 would
                    // turn negative through the short cast.
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out readAttributes, ValueTransformation.LittleEndian);
                    // For example, 25012 gives 12 counts and is BAD, while 24995 gives 5 counts
                    // and is OK.
                    devi_pieces = System.Math.Abs(doublevalue - 25000);
                    devi_range = (doublevalue - 25000) / 10;
                    string deviationText = string.Format("{0:F1}", devi_range);
                    if (devi_pieces < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + devi_pieces.ToString() + "\t" + "Devi. range: " + deviationText + " Ohm" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + devi_pieces.ToString() + "\t" + "Devi. range: " + deviationText + " Ohm" + "\t" + "|BAD|" + "\r\n");
                        // After a BAD 5000 Ohm result, the voltage and current ranges are skipped.
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    // The calibrator output is opened before the voltage range starts.
                    kalibrator.SET("OPEN", 0);
                }

                // The 0x2222 voltage range sets both the U and R outputs to zero before INIT.
                if (ChBInitializationRange0_10V.Checked == true)
                {
                    SetMaskValue(0xFFFF, 0x2222, 4);

                    SetMaskValue(0xFFFF, 0x2222, 5);


                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    //INIT* AI CH 1
                    SetMaskValue(0x80, 0x80, 2);
                    // The 0x80 bit is held for 1 s in this block, against 500 ms in the resistance
                    // blocks.
                    Thread.Sleep(1000);

                    // SET INIT MODULE
                    SetMaskValue(0xF0, 0x20, 2);
                    Thread.Sleep(4000);

                    // At full scale, R is set to 100 first and then U to 10. The 3 s wait follows
                    // both settings.
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    Thread.Sleep(3000);

                    //2 FACTORY CH1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(1000);

                    //  SET FACTORY MODULE
                    SetMaskValue(0xF0, 0x40, 2);
                    Thread.Sleep(4000);

                    // The mid-scale point of 5 V should read 5000 counts, which is 1000 counts per
                    // volt.
                    kalibrator.SET("U", 5);
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out readAttributes, ValueTransformation.LittleEndian);
                    // pozadzeni is the limit in counts (10). pozadzeni_volt is the same limit in
                    // volts, 10 / 1000 = 0.01, and it is printed as the "max" value.
                    pozadzeni = 10;
                    // For example, 5006 gives 6 counts and is OK. 4990 gives 10 counts, which
                    // isn't below the limit, so it is BAD.
                    double devi_pieces_voltage = System.Math.Abs(doublevalue - 5000);
                    double devi_range_voltage = (doublevalue - 5000) / 1000;
                    double pozadzeni_volt = pozadzeni / 1000;
                    string deviationText = string.Format("{0:F3}", devi_range_voltage);

                    if (devi_pieces_voltage < pozadzeni)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + devi_pieces_voltage.ToString() + "\t" + "Devi. range: " + deviationText + " V"+ "\t" +"(max " + pozadzeni_volt.ToString() + "V)" + "\t"+ "|OK|" + "\r\n");
                    }
                    else
                    {

                        TbInfo.AppendText("AI1-AI4 (0-10 V)   " + "\t" + "Dev. pieces: " + devi_pieces_voltage.ToString() + "\t" + "Devi. range: " + deviationText + " V" + "\t" + "(max " + pozadzeni_volt.ToString() + "V)" + "\t" + "|BAD|" + "\r\n");
                        // A BAD voltage result unchecks 0-20 mA, so the current range is skipped.
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_10V.Checked = false;
                        ChBInitializationRange0_20mA.Checked = false;
                    }
                    // The calibrator is returned to an open output with R at 0 before the current
                    // range or the disconnect prompt.
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }

                // The operator is asked to set the current range first. The dialog is modal, so
                // the sequence continues only after OK.
                if (ChBInitializationRange0_20mA.Checked == true)
                {
                    string message = "Set current range!";
                    string caption = "Set current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Registers 4 and 5 receive 0x4444 for the current range.
                    SetMaskValue(0xFFFF, 0x4444, 4);

                    SetMaskValue(0xFFFF, 0x4444, 5);


                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);

                    //INIT* AI CH 1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    // SET INIT MODULE
                    SetMaskValue(0xF0, 0x20, 2);
                    Thread.Sleep(4000);

                    kalibrator.SET("R", 100);
                    // Full scale is R 100 with U 2.5, followed by a 4 s wait, which is longer than
                    // in the voltage block.
                    kalibrator.SET("U", 2.5);
                    Thread.Sleep(4000);

                    //2 FACTORY CH1
                    SetMaskValue(0x80, 0x80, 2);
                    Thread.Sleep(500);

                    //  SET FACTORY MODULE
                    SetMaskValue(0xF0, 0x40, 2);
                    Thread.Sleep(4000);

                    // The mid-scale step sets U to 1.25, with 4 s to settle before the read.
                    kalibrator.SET("U", 1.25);
                    Thread.Sleep(4000);

                    CreateAndRegisterVariables(6);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(0, out readAttributes, ValueTransformation.LittleEndian);
                    // The expected count is 10000, and the error is divided by 1000 counts per mA.
                    // For example, 10025 gives 25 counts and is OK, while 10030 gives 30 counts
                    // and is BAD.
                    double devi_pieces_current = System.Math.Abs(doublevalue - 10000);
                    double devi_range_current = (doublevalue - 10000) / 1000;
                    string deviationText = string.Format("{0:F3}", devi_range_current);

                    // This range allows up to 29 counts. As the last range, a BAD result here
                    // unchecks nothing.
                    if (devi_pieces_current < 30)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + devi_pieces_current.ToString() + "\t" + "Devi. range: " + deviationText + " mA" + "\t" + "|OK|" + "\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   " + "\t" + "Dev. pieces: " + devi_pieces_current.ToString() + "\t" + "Devi. range: " + deviationText + " mA" + "\t" + "|BAD|" + "\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                    // The message, caption and buttons variables from the opening prompt of this
                    // block are reused for the closing prompt.
                    message = "UnSet current range!";
                    caption = "UnSet current range!";
                    result = MessageBox.Show(message, caption, buttons);
                }


                // The disconnect prompt appears on the normal path whether or not any range ran.
                string disconnectMessage = "Disconnect calibrator!";
                string disconnectCaption = "Disconnect calibrator";
                MessageBoxButtons disconnectButtons = MessageBoxButtons.OK;
                DialogResult disconnectResult;
                disconnectResult = MessageBox.Show(disconnectMessage, disconnectCaption, disconnectButtons);
                // Refresh repaints the form right away, before the following sleeps keep the
                // thread busy.
                this.Refresh();

                TbInfo.AppendText("Calibrator disconnected!"  + "\r\n");

                TbInfo.AppendText("Protection calibrator ...set 0 V" + "\r\n");
                Thread.Sleep(1000);

                // After 1 s, registers 4 and 5 are set back to 0x2222, the same value the 0-10 V
                // block writes.
                SetMaskValue(0xFFFF, 0x2222, 4);
                SetMaskValue(0xFFFF, 0x2222, 5);

                Thread.Sleep(1000);

                // allowwrite is cleared for the reread and restored in the finally block. It is
                // true again even if ReadAIRange throws, and that exception then reaches the outer
                // catch.
                allowwrite = false;
                try { ReadAIRange(); } finally { allowwrite = true; }
            }
            catch (Exception ex)
            {
                // The recovery logs the error, opens the calibrator output if an object exists,
                // writes 0x2222 to both range registers and rereads them.
                TbInfo.AppendText("Calibration error: " + ex.Message + "\r\n");
                try
                {
                    // This null check covers a first run where no Calib object could be created.
                    if (kalibrator != null)
                    {
                        kalibrator.SET("OPEN", 0);
                    }
                    SetMaskValue(0xFFFF, 0x2222, 4);
                    SetMaskValue(0xFFFF, 0x2222, 5);
                    ReadAIRange();
                }
                catch (Exception ex2)
                {
                    // Any failure during the recovery itself is logged and swallowed, so autokalib
                    // never throws.
                    TbInfo.AppendText("Inputs not reset: " + ex2.Message + "\r\n");
                }
                // allowwrite ends up true after the catch, whether or not the recovery succeeded.
                allowwrite = true;
            }
        }

        /// <summary>
        /// Writes 0x0010 into the item that CreateAndRegisterVariables(2) prepares, making up to
        /// three attempts. Nothing is returned, so a failure shows only as the TbInfo lines.
        /// </summary>
        private void iniceprom()
        {
            
            CreateAndRegisterVariables(2);
            long IC;
            // IC is read here and then replaced on the next line, so the value written never
            // depends on the read.
            IC = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.LittleEndian);

            IC = 0x0010;

            ((CommunicationVariable)mStatus).SetInt64Value((ValueSelection)1, IC, attributes, ValueTransformation.LittleEndian);
            // Each attempt calls WriteItem twice, and only the result of the second call is kept.
            mDriver.WriteItem(mStatusItem);
            bool failed = (mDriver.WriteItem(mStatusItem) == false);
            // A failed first attempt is logged and followed by a second attempt.
            if (failed)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)" +"\r\n");
             
                mDriver.WriteItem(mStatusItem);
                failed = (mDriver.WriteItem(mStatusItem) == false);
                
            }
            // The third attempt runs only if the second one also failed.
            if (failed)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)" + "\r\n");
                mDriver.WriteItem(mStatusItem);
                failed = (mDriver.WriteItem(mStatusItem) == false);
                
            }
            // After a third failure only the message is written, and no fourth attempt is made.
            if (failed)
            {


                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)" + "\r\n");
            }
        }
        /// <summary>
        /// Reads register 2 into vysledek, retrying up to two more times while the tag quality has
        /// the Bad flag. The last message says "write" even though this is a read.
        /// </summary>
        private void readiniceprom()
        {

            // Each attempt prepares the item, updates it and reads it as the decimal text of the
            // value with ValueTransformation.Normal. Only a quality with the Bad flag set counts
            // as a failure.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();
            bool failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);
            if (failed)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)" + "\r\n");

                // Unlike hodnotachannelu, a retry here prepares the item again before updating it.
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                
                vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();

                failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);
            }
            if (failed)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)" + "\r\n");
              
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                
                vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();
                // This extra update comes after the value and attributes were taken, so the Bad
                // test on the next line still judges the read made before it.
                mDriver.UpdateItem(mStatusItem);
                failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);
                
            }
            // vysledek keeps the text of the last read even when its quality was Bad. Only TbInfo
            // records the failure.
            if (failed)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)" + "\r\n");
            }


        }
        /// <summary>
        /// Reads item 6 into vysledek as decimal text and retries up to two more times while the
        /// quality has the Bad flag. The retries reuse the prepared item without calling
        /// CreateAndRegisterVariables again.
        /// </summary>
        private void hodnotachannelu()
            {

            CreateAndRegisterVariables(6);
                mDriver.UpdateItem(mStatusItem);
                // This read uses ValueTransformation.Normal with no short cast, unlike the
                // LittleEndian, signed read of item 6 in autokalib.
                vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();
                bool failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);
              if (failed)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)" + "\r\n");
               
                mDriver.UpdateItem(mStatusItem);
                vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();

                failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);
            }
            if (failed)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)" + "\r\n");
               
                mDriver.UpdateItem(mStatusItem);
                vysledek = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Normal).ToString();

                failed = ((attributes.Quality & TagQuality.Bad) == TagQuality.Bad);

            }
            if (failed)
            {
                // After three Bad reads, vysledek still holds the last value read.
                TbInfo.AppendText("Com error 3... read once more!(read half value)" + "\r\n");
            }


            }
        /// <summary>
        /// Timer tick. It shows the link state from register 3 and INIT from register 2, then reads
        /// registers 7 to 14 as AI1 to AI8. Each value is scaled by the range chosen in that
        /// channel's combo box, and the status bar shows uptime and the EEPROM write count.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
            {
                // CC is built on register 3 for the link state and then reused through Update for
                // registers 7 to 14 and 23 to 26. init is built on register 2.
                Register CC = new Register(channel, readadresamodulu, 03);
                Register init = new Register(channel, readadresamodulu, 2);
                Popis popove = new Popis();


              // Only an ErrorValue of 1 turns the indicator red. Any other value shows
              // "Connected...".
              if (CC.ErrorValue == 1)
                {
                    toolStripStatusSTATUS.BackColor = Color.Red;
                    toolStripStatusSTATUS.Text = "Disconnected!";
                }
                else
                {
                    toolStripStatusSTATUS.BackColor = Color.Transparent;
                    toolStripStatusSTATUS.Text = "Connected...";
                }
                // Bit 0x0100 of register 2 controls whether the INIT indicator is shown.
                if ((init.LongValue & 0x0100) == 0)
                {
                    toolStripStatusINIT.Visible = false;
                }
                else
                {
                    toolStripStatusINIT.Visible = true;
                }
            // The form object stays locked from here until Monitor.Exit at the end of the tick, so
            // other code locking on this form waits for the channel and counter reads to finish.
            Monitor.Enter(this);

            // Each channel follows one table keyed on its combo text: Pt1000 divides the signed
            // 16-bit raw value by 100, voltage and current divide by 1000, and both resistance
            // ranges divide by 10. Any other text leaves that channel's labels as they were on the
            // previous tick.
            CC.Update(channel, readadresamodulu, 07);            
            vyctena = Convert.ToDouble(CC.LongValue);
            double vypocet;
            if (CbRangeAI1.Text== "Pt1000/3850")
            {
                // Only this branch casts to short, so only Pt1000 can show negatives. A raw 0xFF9C
                // gives -100 / 100 = -1.000 °C, and a raw 2150 gives 21.500 °C.
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI1.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI1.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI1.Text = "°C";
            }
            else if (CbRangeAI1.Text== "0-10 V")
                {
                // A raw 5000 shows as 5.000 V. The hex label always shows the unscaled raw value.
                LbValueAI1.Text = string.Format("{0:F3}", vyctena/1000.00);
                LbHexValueAI1.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI1.Text = "V";
            }
            else if (CbRangeAI1.Text == "0-1600 Ohm")
            {
                // A raw 8000 shows as 800.000 Ohm. The 0-5000 Ohm branch uses the same factor of
                // 10.
                LbValueAI1.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI1.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            else if (CbRangeAI1.Text == "0-20 mA")
            {
                LbValueAI1.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI1.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI1.Text = "mA";
            }
            else if (CbRangeAI1.Text == "0-5000 Ohm")
            {
                LbValueAI1.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI1.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI1.Text = "Ohm";
            }
            // The formatted text is passed on with index 0. AI1 to AI8 use indexes 0 to 7 in
            // register order 7 to 14.
            popove.Update(channel, readadresamodulu, LbValueAI1.Text,0);


            // AI2 comes from register 8 and uses the same scaling table with index 1.
            CC.Update(channel, readadresamodulu, 08);           
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI2.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
             LbValueAI2.Text = string.Format("{0:F3}", vypocet);
             LbHexValueAI2.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI2.Text = "°C";
            }
            else if (CbRangeAI2.Text== "0-10 V")
                {
                LbValueAI2.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI2.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI2.Text = "V";
            }
            else if (CbRangeAI2.Text == "0-1600 Ohm")
            {
                LbValueAI2.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI2.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            else if (CbRangeAI2.Text == "0-20 mA")
            {
                LbValueAI2.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI2.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI2.Text = "mA";
            }
            else if (CbRangeAI2.Text == "0-5000 Ohm")
            {
                LbValueAI2.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI2.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI2.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI2.Text, 1);


            // AI3 comes from register 9 with index 2.
            CC.Update(channel, readadresamodulu, 09);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI3.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI3.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI3.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI3.Text = "°C";
            }
            else if (CbRangeAI3.Text== "0-10 V")
                {
                LbValueAI3.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI3.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI3.Text = "V";
            }
            else if (CbRangeAI3.Text == "0-1600 Ohm")
            {
                LbValueAI3.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI3.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            else if (CbRangeAI3.Text == "0-20 mA")
            {
                LbValueAI3.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI3.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI3.Text = "mA";
            }
            else if (CbRangeAI3.Text == "0-5000 Ohm")
            {
                LbValueAI3.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI3.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI3.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI3.Text, 2);


            // AI4 comes from register 10 with index 3.
            CC.Update(channel, readadresamodulu, 10);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI4.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI4.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI4.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI4.Text = "°C";
            }
            else if (CbRangeAI4.Text== "0-10 V")
                {
                LbValueAI4.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI4.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI4.Text = "V";
            }
            else if (CbRangeAI4.Text == "0-1600 Ohm")
            {
                LbValueAI4.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI4.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            else if (CbRangeAI4.Text == "0-20 mA")
            {
                LbValueAI4.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI4.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI4.Text = "mA";
            }
            else if (CbRangeAI4.Text == "0-5000 Ohm")
            {
                LbValueAI4.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI4.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI4.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI4.Text, 3);


            // AI5 comes from register 11 with index 4.
            CC.Update(channel, readadresamodulu, 11);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI5.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI5.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI5.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI5.Text = "°C";
            }
            else if (CbRangeAI5.Text== "0-10 V")
                {
                LbValueAI5.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI5.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI5.Text = "V";
            }
            else if (CbRangeAI5.Text == "0-1600 Ohm")
            {
                LbValueAI5.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI5.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            else if (CbRangeAI5.Text == "0-20 mA")
            {
                LbValueAI5.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI5.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI5.Text = "mA";
            }
            else if (CbRangeAI5.Text == "0-5000 Ohm")
            {
                LbValueAI5.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI5.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI5.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI5.Text, 4);


            // AI6 comes from register 12 with index 5.
            CC.Update(channel, readadresamodulu, 12);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI6.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI6.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI6.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI6.Text = "°C";
            }
            else if (CbRangeAI6.Text== "0-10 V")
                {
                LbValueAI6.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI6.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI6.Text = "V";
            }
            else if (CbRangeAI6.Text == "0-1600 Ohm")
            {
                LbValueAI6.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI6.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            else if (CbRangeAI6.Text == "0-20 mA")
            {
                LbValueAI6.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI6.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI6.Text = "mA";
            }
            else if (CbRangeAI6.Text == "0-5000 Ohm")
            {
                LbValueAI6.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI6.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI6.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI6.Text, 5);


            // AI7 comes from register 13 with index 6.
            CC.Update(channel, readadresamodulu, 13);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI7.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI7.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI7.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI7.Text = "°C";
            }
            else if (CbRangeAI7.Text== "0-10 V")
                {
                LbValueAI7.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI7.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI7.Text = "V";
            }
            else if (CbRangeAI7.Text == "0-1600 Ohm")
            {
                LbValueAI7.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI7.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            else if (CbRangeAI7.Text == "0-20 mA")
            {
                LbValueAI7.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI7.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI7.Text = "mA";
            }
            else if (CbRangeAI7.Text == "0-5000 Ohm")
            {
                LbValueAI7.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI7.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI7.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI7.Text, 6);


            // AI8 comes from register 14 with index 7.
            CC.Update(channel, readadresamodulu, 14);
            vyctena = Convert.ToDouble(CC.LongValue);
            if (CbRangeAI8.Text== "Pt1000/3850")
            {
                vypocet = (short)CC.LongValue / 100.00;
                LbValueAI8.Text = string.Format("{0:F3}", vypocet);
                LbHexValueAI8.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI8.Text = "°C";
            }
            else if (CbRangeAI8.Text== "0-10 V")
                {
                LbValueAI8.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI8.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI8.Text = "V";
            }
            else if (CbRangeAI8.Text == "0-1600 Ohm")
            {
                LbValueAI8.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI8.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            else if (CbRangeAI8.Text == "0-20 mA")
            {
                LbValueAI8.Text = string.Format("{0:F3}", vyctena / 1000.00);
                LbHexValueAI8.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI8.Text = "mA";
            }
            else if (CbRangeAI8.Text == "0-5000 Ohm")
            {
                LbValueAI8.Text = string.Format("{0:F3}", vyctena / 10.00);
                LbHexValueAI8.Text = string.Format("{0:X}", CC.LongValue);
                LbUnitAI8.Text = "Ohm";
            }
            popove.Update(channel, readadresamodulu, LbValueAI8.Text, 7);

            // The eight output combo texts are passed unchanged with indexes 8 to 15, after the
            // inputs.
            popove.Update(channel, readadresamodulu, CbSetAO1.Text, 8);
            popove.Update(channel, readadresamodulu, CbSetAO2.Text, 9);
            popove.Update(channel, readadresamodulu, CbSetAO3.Text, 10);
            popove.Update(channel, readadresamodulu, CbSetAO4.Text, 11);
            popove.Update(channel, readadresamodulu, CbSetAO5.Text, 12);
            popove.Update(channel, readadresamodulu, CbSetAO6.Text, 13);
            popove.Update(channel, readadresamodulu, CbSetAO7.Text, 14);
            popove.Update(channel, readadresamodulu, CbSetAO8.Text, 15);

            // These counter reads use realadresamodulu rather than readadresamodulu.
            CC.Update(channel, realadresamodulu, 23);
            uptime = Convert.ToInt64(CC.LongValue);
            CC.Update(channel, realadresamodulu, 24);
            // Uptime is register 23 plus register 24 shifted left by 16 bits. For example, 23 =
            // 100 and 24 = 2 give 100 + 131072 = 131172.
            toolStripStatusUPTIME.Text=Convert.ToString(uptime+ Convert.ToInt64(CC.LongValue<<16));
            CC.Update(channel, realadresamodulu, 25);
            // Register 25 and register 26 are shown together as "25/26". For example, 120 and 5000
            // display as "120/5000".
            writes = Convert.ToInt64(CC.LongValue);
            CC.Update(channel, realadresamodulu, 26);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(writes.ToString()+ "/"+ CC.LongValue.ToString());

            // The lock taken by Monitor.Enter above is released only here.
            Monitor.Exit(this);


            }
        /// <summary>
        /// Each click opens a new, non-modal FormGraph, so several graph windows can be open at
        /// once.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph forma = new graph_demo.FormGraph();
            forma.Show();
        }
    }
}
