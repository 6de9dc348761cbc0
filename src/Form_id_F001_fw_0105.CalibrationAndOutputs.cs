/*
 * Runs a calibration and test of a four-input analog module and handles the form's manual controls
 * for its relays, input ranges, latched digital inputs and two analog outputs. Every device write
 * goes through SetMaskValue(mask, value, target). Readings come back by registering a variable
 * with CreateAndRegisterVariables, refreshing mStatusItem through mDriver and reading mStatus raw.
 * kalibrujCalys10 steps an external calibrator over CalibratorSerialPort through zero, full-scale
 * and half-scale points for each ticked range. It uses FormMMIOChangeinputs to prompt the operator
 * to move jumpers and logs OK/BAD lines to TbInfo. The output handlers share longvalue and
 * lastvalue under a lock on the form.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0105 : Form
    {
        /// <summary>
        /// Calibrates each ticked range in a fixed order: 1600 Ohm, 5000 Ohm, 20 mA, 10 V. Each
        /// pass sets all four channel codes on target 4, applies zero and selects offset, applies
        /// full scale and selects span, then applies half scale and compares the raw reading with
        /// an expected count. CalibratorSerialPort must already be open, because a write to a
        /// closed port throws into the catch. The port is closed at the end on both paths.
        /// </summary>
        private void kalibrujCalys10()
        {
            try
            {
                // The prompt appears even when no range is ticked; OK is the only button, so the
                // result is not examined.
                string messageBoxText = "Connect calibrator on clips AI1 - AGND"; string caption = "Connect calibrator"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);

                TbInfo.AppendText("Calibrating...\r\n");
                // dev is the absolute error in counts, used for the pass test; devrange is the
                // signed error scaled to engineering units, used only for the log text.
                double dev; double devrange;
                RuntimeValueAttributes attributes;

                if (Chb1600Ohm.Checked)
                {
                    // picture and message are static members of FormMMIOChangeinputs, so they are
                    // set on the type before ShowDialog; the modal dialog blocks until the
                    // operator confirms the jumper change.
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    // Repaints the form after the dialog closes, because the thread then blocks in
                    // the Sleep calls below and does not process paint messages.
                    this.Refresh();
                    // 0x3333 puts code 3 in every nibble of target 4, one nibble per input
                    // AI1-AI4; 3 is the same code the range handlers write for 0-1600Ohm on target
                    // 1103.
                    SetMaskValue(0xffff, 0x3333, 4);
                    // The calibrator is switched to its resistance range and set to zero before
                    // calibration is enabled, so the offset selection below happens while zero is
                    // applied.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    //out 0.0000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    // These fixed pauses are the only timing between calibrator commands and
                    // device writes. The UI thread is blocked for their whole length, about 15 s
                    // per range.
                    System.Threading.Thread.Sleep(2000);

                    // povolit kalibraci
                    SetMaskValue(0x80, 0x80, 2);
                    //  vybrat ofset
                    SetMaskValue(0xf0, 0x20, 2);
                    // The offset selection was issued while 0 Ohm was applied; the output changes
                    // only after this pause.
                    System.Threading.Thread.Sleep(4000);
                    // out 1600
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    // Calibration is enabled again and span is selected while the full-scale 1600
                    // Ohm is applied, mirroring the offset step.
                    System.Threading.Thread.Sleep(2000);
                    // vybrat spany
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    //out 800
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    // No selection follows the 800 Ohm half-scale point, so it serves only as the
                    // check point read below.
                    System.Threading.Thread.Sleep(3000);
                    //nacist do pocitace jednickovy kanal
                    CreateAndRegisterVariables(12);
                    // Registers variable 12 and forces one driver update of mStatusItem so that
                    // mStatus holds a fresh reading before it is converted.
                    mDriver.UpdateItem(mStatusItem);
                    // The raw value is cast to short, so a register value above 32767 reads as
                    // negative; the expected counts used here (8000, 25000, 10000, 5000) all fit
                    // in the positive range.
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // 800 Ohm is expected as 8000 counts, 10 counts per Ohm. Example: raw 8012
                    // gives dev 12 and devrange 1.2 Ohm, logged BAD; raw 7995 gives dev 5 and -0.5
                    // Ohm, logged OK.
                    dev = Math.Abs(doublevalue - 8000);
                    devrange = doublevalue - 8000; devrange = devrange / 10;
                    string devrangeString = string.Format("{0:F1}", devrange);

                    // The threshold is strict: an error of exactly 10 counts is BAD.
                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " Ohm\t|BAD|\r\n");
                    }
                    // When the 5000 Ohm pass follows, the calibrator stays on OHM5000; otherwise
                    // it goes back to the V5 range at zero.
                    if (!Chb5000Ohm.Checked)
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        // out 0.000
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }
                if (Chb5000Ohm.Checked)
                {
                    // The jumper prompt is skipped when the 1600 Ohm pass has already asked for
                    // the resistance setting.
                    if (!Chb1600Ohm.Checked)
                    {
                        FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        formchangeinputs.ShowDialog();
                    }
                    // Code 5 in each nibble, matching the 0-5000Ohm code the range handlers use on
                    // target 1103.
                    SetMaskValue(0xffff, 0x5555, 4);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    //out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    // povolit kalibraci
                    SetMaskValue(0x80, 0x80, 2);
                    //  vybrat ofset
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    // out 5000
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    // vybrat spany
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    //out 2500
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    System.Threading.Thread.Sleep(3000);
                    //nacist do pocitace jednickovy kanal
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // 2500 Ohm is expected as 25000 counts, again 10 counts per Ohm. Example: raw
                    // 25007 gives dev 7, logged OK with 0.7 Ohm.
                    dev = Math.Abs(doublevalue - 25000);
                    devrange = doublevalue - 25000; devrange = devrange / 10;
                    string devrangeString = string.Format("{0:F1}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " Ohm\t|BAD|\r\n");
                    }
                    // Every pass ends with the calibrator on V5 at zero, so the next pass starts
                    // from a known output.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    // out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                if (Chb20mA.Checked)
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 6;
                    FormMMIOChangeinputs.message = "Set current range!";
                    formchangeinputs.ShowDialog();
                    this.Refresh();
                    // Code 4 in each nibble matches 0-20mA on target 1103. The calibrator stays on
                    // its V5 voltage range here, so this pass uses the voltage points 0, 2.5 and
                    // 1.25.
                    SetMaskValue(0xffff, 0x4444, 4);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    //out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    // povolit kalibraci
                    SetMaskValue(0x80, 0x80, 2);
                    //  vybrat ofset
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    // out 2.5
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    // vybrat spany
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    //out 1.25
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    //nacist do pocitace jednickovy kanal
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // The 1.25 point is expected as 10000 counts. The error is divided by 1000 and
                    // printed with three decimals as mA; for example, raw 10004 gives dev 4,
                    // logged OK with 0.004 mA.
                    dev = Math.Abs(doublevalue - 10000);
                    devrange = doublevalue - 10000; devrange = devrange / 1000;
                    string devrangeString = string.Format("{0:F3}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " mA\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " mA\t|BAD|\r\n");
                    }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    // out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                if (Chb10V.Checked)
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    formchangeinputs.ShowDialog();
                    this.Refresh();
                    // Code 2 in each nibble matches 0-10V on target 1103. The calibrator switches
                    // to its V50 range for the points 0, 10 and 5.
                    SetMaskValue(0xffff, 0x2222, 4);
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    //out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    System.Threading.Thread.Sleep(2000);

                    // povolit kalibraci
                    SetMaskValue(0x80, 0x80, 2);
                    //  vybrat ofset
                    SetMaskValue(0xf0, 0x20, 2);
                    System.Threading.Thread.Sleep(4000);
                    // out 10
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    System.Threading.Thread.Sleep(3000);
                    // vybrat spany
                    SetMaskValue(0x80, 0x80, 2);
                    SetMaskValue(0xf0, 0x40, 2);
                    System.Threading.Thread.Sleep(4000);
                    //out 5
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    System.Threading.Thread.Sleep(3000);
                    //nacist do pocitace jednickovy kanal
                    CreateAndRegisterVariables(12);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                    // 5 V is expected as 5000 counts, 1000 counts per volt. Example: raw 4991
                    // gives dev 9, logged OK with -0.009 V.
                    dev = Math.Abs(doublevalue - 5000);
                    devrange = doublevalue - 5000; devrange = devrange / 1000;
                    string devrangeString = string.Format("{0:F3}", devrange);

                    if (dev < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " V\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + dev + "\tDevi. range: " + devrangeString + " V\t|BAD|\r\n");
                    }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    // out 0.000
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                // The operator disconnects the calibrator before the module is returned to its
                // normal configuration.
                string messageBoxText2 = "Disconnect calibrator!"; string caption2 = "Disconnect calibrator"; MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(messageBoxText2, caption2, buttons);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");

                // After disconnection, the calibrator output is parked at 0 on V50, LOC is sent,
                // and the port is closed.
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                System.Threading.Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();

                // 0xfff is 4095, the full-scale count of the output scaling in the CbAO handlers
                // (10.0/4095), so both outputs go to full scale and the combo text is set to
                // match. The text uses a comma decimal separator.
                if (ChbSetAO.Checked)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    SetMaskValue(0xffff, 0xfff, 9);
                    CbAO1.Text = "10,00";
                    SetMaskValue(0xffff, 0xfff, 10);
                    CbAO2.Text = "10,00";
                }

                // The timer stays off through the restore and is restarted only after readsettings
                // has run.
                ReadingTimer.Enabled = false;
                // povolit puvodni nastaveni eeprom
                SetMaskValue(1, 1, 2);
                // The operator is asked twice: AI1 to voltage (picture 8), then AI2 to resistance
                // (picture 10). The same dialog instance is shown both times, with the static
                // picture and message changed in between.
                FormMMIOChangeinputs formchangeinputs2 = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 8;
                FormMMIOChangeinputs.message = "Set voltage range!";
                formchangeinputs2.ShowDialog();
                FormMMIOChangeinputs.picture = 10;
                FormMMIOChangeinputs.message = "Set resistance range!";
                formchangeinputs2.ShowDialog();
                this.Refresh();

                // 0x1112 puts code 2 in AI1's nibble and code 1 in AI2-AI4, the codes the range
                // handlers use for 0-10V and Pt1000/3850.
                SetMaskValue(0xffff, 0x1112, 4);

                readsettings();
                ReadingTimer.Enabled = true;
            }
            catch (Exception e)
            {
                // Any failure in the sequence, such as a serial write or a driver read, lands
                // here. ReadingTimer is enabled on this path even if the failure came before the
                // timer was disabled.
                TbInfo.AppendText(e.Message + "\r\n");
                string messageBoxText = e.Message; string caption = "Exception!"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                ReadingTimer.Enabled = true;
            }

            // Runs after both paths, so the port is also closed after an exception; on success it
            // was already closed above.
            CalibratorSerialPort.Close();
        }

        //kalibrace

        private void povolenikal()
        {
            // Same enable write that precedes each offset and span selection in kalibrujCalys10.
            SetMaskValue(0x80, 0x80, 2);
        }

        private void offsetkalib()
        {
            // Writes 0x20 into bits 0xf0 of target 2, the offset selection value used in the
            // calibration sequence.
            SetMaskValue(0xf0, 0x20, 2);
        }

        private void spankalib()
        {
            // Writes 0x40 into bits 0xf0 of target 2, the span selection value used in the
            // calibration sequence.
            SetMaskValue(0xf0, 0x40, 2);
        }
        //reles
        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Each relay button passes its own bit to SetNegativeValue on target 8: relay n uses 1
            // << (n-1), so relay 1 is 1 and relay 7 is 64.
            SetNegativeValue(1, 8);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(2, 8);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(4, 8);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(8, 8);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(16, 8);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            SetNegativeValue(32, 8);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(64, 8);
        }

        //Change inputs
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes and label changes happen only while allowwrite is set, and text that matches
            // no case changes nothing.
            if (allowwrite)
            {
                // Input 1 owns nibble 0x0f of target 1103, with codes 1 Pt1000/3850, 2 0-10V, 3
                // 0-1600Ohm, 4 0-20mA and 5 0-5000Ohm. The dialog is modal, so the code is written
                // only after the operator confirms.
                if (CbAOChangeRange1.Text == "0-10V")
                {
                    //zmenit jumper
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0x0f, 2, 1103);
                    LbAIRange1.Text = "V";
                }
                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0x0f, 1, 1103);
                    LbAIRange1.Text = "°C";
                }
                else if (CbAOChangeRange1.Text == "0-1600Ohm")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0x0f, 3, 1103);
                    LbAIRange1.Text = "Ohm";
                }
                else if (CbAOChangeRange1.Text == "0-20mA")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 6;
                    FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0x0f, 4, 1103);
                    LbAIRange1.Text = "mA";
                }
                else if (CbAOChangeRange1.Text == "0-5000Ohm")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0x0f, 5, 1103);
                    LbAIRange1.Text = "Ohm";
                }
            }
        }

        private void CbAOChangeRange2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Input 2 uses nibble 0xf0 with the same codes shifted four bits (for example,
                // 0x20 for 0-10V) and its own dialog pictures 9-11.
                if (CbAOChangeRange2.Text == "0-10V")
                {
                    //zmenit jumper
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 11;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0xf0, 0x20, 1103);
                    LbAIRange2.Text = "V";
                }
                else if (CbAOChangeRange2.Text == "Pt1000/3850")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0xf0, 0x10, 1103);
                    LbAIRange2.Text = "°C";
                }
                else if (CbAOChangeRange2.Text == "0-1600Ohm")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0xf0, 0x30, 1103);
                    LbAIRange2.Text = "Ohm";
                }
                else if (CbAOChangeRange2.Text == "0-20mA")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 9;
                    FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0xf0, 0x40, 1103);
                    LbAIRange2.Text = "mA";
                }
                else if (CbAOChangeRange2.Text == "0-5000Ohm")
                {
                    FormMMIOChangeinputs formchangeinputs = new FormMMIOChangeinputs(); FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!"; 
                    formchangeinputs.ShowDialog();
                    SetMaskValue(0xf0, 0x50, 1103);
                    LbAIRange2.Text = "Ohm";
                }
            }
        }

        private void CbAOChangeRange3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Inputs 3 and 4 offer only the resistance-type codes 1, 3 and 5, in nibbles 0xf00
                // and 0xf000, and show no jumper prompt.
                if (CbAOChangeRange3.Text == "Pt1000/3850")
                {
                    SetMaskValue(0xf00, 0x100, 1103);
                    LbAIRange3.Text = "°C";
                }
                else if (CbAOChangeRange3.Text == "0-1600Ohm")
                {
                    SetMaskValue(0xf00, 0x300, 1103);
                    LbAIRange3.Text = "Ohm";
                }
                else if (CbAOChangeRange3.Text == "0-5000Ohm")
                {
                    SetMaskValue(0xf00, 0x500, 1103);
                    LbAIRange3.Text = "Ohm";
                }
            }
        }

        private void CbAOChangeRange4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAOChangeRange4.Text == "Pt1000/3850")
                {
                    // Codes here are shifted twelve bits: 0x1000, 0x3000 and 0x5000.
                    SetMaskValue(0xf000, 0x1000, 1103);
                    LbAIRange4.Text = "°C";
                }
                else if (CbAOChangeRange4.Text == "0-1600Ohm")
                {
                    SetMaskValue(0xf000, 0x3000, 1103);
                    LbAIRange4.Text = "Ohm";
                }
                else if (CbAOChangeRange4.Text == "0-5000Ohm")
                {
                    SetMaskValue(0xf000, 0x5000, 1103);
                    LbAIRange4.Text = "Ohm";
                }
            }
        }

        //LDI
        private void CbLDIState1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // LDI channel n uses bit 1 << (n-1) on targets 3 and 1102. Disable clears the bit
                // on target 3 and leaves target 1102 unchanged. Both Log choices set the bit on
                // target 3 and write target 1102's bit as 0 for Log(0) or 1 for Log(1).
                if (CbLDIState1.Text == "Disable")
                {
                    SetMaskValue(1, 0, 3);
                    BtZeroLDI1.Enabled = false;
                }
                if (CbLDIState1.Text == "Log(0)")
                {
                    // Target 1102 is written before the channel's bit is set on target 3.
                    SetMaskValue(1, 0, 1102);
                    SetMaskValue(1, 1, 3);
                    BtZeroLDI1.Enabled = true;
                }
                if (CbLDIState1.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 1102);
                    SetMaskValue(1, 1, 3);
                    BtZeroLDI1.Enabled = true;
                }
            }
        }

        private void CbLDIState2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Same scheme as channel 1, using bit 2.
                if (CbLDIState2.Text == "Disable")
                {
                    SetMaskValue(2, 0, 3);
                    BtZeroLDI2.Enabled = false;
                }
                if (CbLDIState2.Text == "Log(0)")
                {
                    SetMaskValue(2, 0, 1102);
                    SetMaskValue(2, 2, 3);
                    BtZeroLDI2.Enabled = true;
                }
                if (CbLDIState2.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 1102);
                    SetMaskValue(2, 2, 3);
                    BtZeroLDI2.Enabled = true;
                }
            }

        }

        private void CbLDIState3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Same scheme, using bit 4.
                if (CbLDIState3.Text == "Disable")
                {
                    SetMaskValue(4, 0, 3);
                    BtZeroLDI3.Enabled = false;
                }
                if (CbLDIState3.Text == "Log(0)")
                {
                    SetMaskValue(4, 0, 1102);
                    SetMaskValue(4, 4, 3);
                    BtZeroLDI3.Enabled = true;
                }
                if (CbLDIState3.Text == "Log(1)")
                {
                    SetMaskValue(4, 4, 1102);
                    SetMaskValue(4, 4, 3);
                    BtZeroLDI3.Enabled = true;
                }
            }
        }

        private void CbLDIState4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Same scheme, using bit 8.
                if (CbLDIState4.Text == "Disable")
                {
                    SetMaskValue(8, 0, 3);
                    BtZeroLDI4.Enabled = false;
                }
                if (CbLDIState4.Text == "Log(0)")
                {
                    SetMaskValue(8, 0, 1102);
                    SetMaskValue(8, 8, 3);
                    BtZeroLDI4.Enabled = true;
                }
                if (CbLDIState4.Text == "Log(1)")
                {
                    SetMaskValue(8, 8, 1102);
                    SetMaskValue(8, 8, 3);
                    BtZeroLDI4.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears and then sets the channel's bit on target 3, so the bit passes through 0 and ends
        /// set, the state a Log choice leaves. The button is enabled only while the channel is not
        /// Disabled.
        /// </summary>
        private void BtZeroLDI1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0, 3);
            SetMaskValue(0x01, 1, 3);
        }

        private void BtZeroLDI2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0, 3);
            SetMaskValue(0x02, 2, 3);
        }

        private void BtZeroLDI3_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x04, 0, 3);
            SetMaskValue(0x04, 4, 3);
        }

        private void BtZeroLDI4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x08, 0, 3);
            SetMaskValue(0x08, 8, 3);
        }

        /// <summary>
        /// Acts only on the Return key; other keys are ignored here.
        /// </summary>
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    // Any value at or below 10 passes this check, negatives included. A negative
                    // value gives a negative count that Convert.ToUInt16 rejects with an
                    // OverflowException, which lands in the catch. Text that does not parse in the
                    // current culture throws a FormatException into the same catch.
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        // Locking on the form serialises this update of the shared longvalue and
                        // lastvalue fields, and the write, with any other code that locks the
                        // form.
                        Monitor.Enter(this);
                        try
                        {
                        // The value is divided by 10.0/4095/100000, rounded by Convert.ToInt64,
                        // then integer-divided by 100000, which yields about x * 409.5 truncated.
                        // Example: 10 gives 409500000 / 100000 = 4095; 5 gives 2047; 2.5 gives
                        // 1023.
                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text)) / (10.0 / 4095 / 100000)) / 100000;
                        SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 9);
                        // lastvalue is a single field for both outputs, so it holds the text of
                        // whichever output was written last, and that is the text an invalid entry
                        // reverts to.
                        lastvalue = CbAO1.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Values above 10 are rejected and the box is restored to lastvalue.
                        string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs whenever focus leaves the box, without checking allowwrite, and applies the same
        /// validation, conversion and write as the Return key.
        /// </summary>
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO1.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                    longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text)) / (10.0 / 4095 / 100000)) / 100000;
                    SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 9);
                    lastvalue = CbAO1.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO1.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Selection changes write only while allowwrite is set; the conversion and revert rules
        /// are the same as in CbAO1_KeyDown.
        /// </summary>
        private void CbAO1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbAO1.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO1.Text)) / (10.0 / 4095 / 100000)) / 100000;
                        SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 9);
                        lastvalue = CbAO1.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO1.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO1.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Mirrors CbAO1_SelectedIndexChanged but writes target 10.
        /// </summary>
        private void CbAO2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text)) / (10.0 / 4095 / 100000)) / 100000;
                        SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 10);
                        lastvalue = CbAO2.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO2.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO2.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Mirrors CbAO1_Leave for output 2, writing target 10.
        /// </summary>
        private void CbAO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CbAO2.Text) <= 10)
                {
                    Monitor.Enter(this);
                    try
                    {
                    longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text)) / (10.0 / 4095 / 100000)) / 100000;
                    SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 10);
                    lastvalue = CbAO2.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    CbAO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Mirrors CbAO1_KeyDown for output 2, writing target 10.
        /// </summary>
        private void CbAO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(CbAO2.Text) <= 10)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        longvalue = Convert.ToInt64((Convert.ToDouble(CbAO2.Text)) / (10.0 / 4095 / 100000)) / 100000;
                        SetMaskValue(0xffff, Convert.ToUInt16(longvalue), 10);
                        lastvalue = CbAO2.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        CbAO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string messageBoxText = "Only number (0-10)"; string caption = "Only number (0-10)"; MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                CbAO2.Text = lastvalue;
            }
        }

        private void BtWritealleeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Stops polling, hides the button so it cannot be started twice, and clears the log before
        /// checking whether the device reports init mode.
        /// </summary>
        private void BtInitialization_Click(object sender, System.EventArgs e)
        {
            //kalibracni rezim
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";

            // Sets bit 0x10 on target 1002, then registers variable 2 and refreshes it so the
            // status read below is current.
            SetMaskValue(0x10, 0x10, 1002);
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            doublevalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);

            // Bit 0x400 of the status must be set to continue. Example: status 0x0410 proceeds to
            // calibration, while 0x0010 logs "Must set init mode!" and stops.
            if ((Convert.ToInt32(doublevalue) & 0x400) > 0)
            {
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                // kalibrujnew runs synchronously, so the restore steps below wait for it to
                // finish.
                kalibrujnew();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }
            // Polling and the button are restored on both branches, readsettings runs again, and
            // DoEvents processes pending UI messages before Finish is logged. Nothing here catches
            // exceptions, so these steps run only when every call above returns.
            ReadingTimer.Enabled = true;
            readsettings();
            System.Windows.Forms.Application.DoEvents();
            TbInfo.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
        }
    }

}
