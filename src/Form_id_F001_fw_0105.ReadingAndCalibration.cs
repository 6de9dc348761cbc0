/*
 * Polls an I/O module on each ReadingTimer tick and runs an interactive analog-input calibration.
 * Each tick reads module registers through one reused Register object, then updates the status
 * bar, the digital-input, relay, BtLDI and analog-input controls. It passes most readings to Popis
 * at fixed indices 0 to 16. The calibration walks the checked ranges in a fixed order: it prompts
 * the operator, drives an external calibrator through Calib.SET, writes range and command bits
 * with SetMaskValue and reads back one value to grade against an expected count in TbInfo. Near
 * the end it disables ReadingTimer, restores the input ranges and re-enables the timer after
 * readsettings. The exception path re-enables the timer too.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;
using System.IO.Ports;
using ModComTool;

namespace Caldelio
{
	public partial class Form_id_F001_fw_0105 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs on the UI thread. Only the first read, of register 1002, decides the
        /// Connected/Disconnected indicator; failures on the later reads in this tick do not change
        /// it.
        /// </summary>
        private void ReadingTimer_Tick(object sender, System.EventArgs e)
        {
            // One Register is created at address 1002 and then re-pointed with Update for every
            // later address, so reg.LongValue always holds the most recent read.
            Register reg = new Register(channel, realadresamodulu, 1002);
            // A fresh Popis is made per tick. Its last argument is the slot: 0-5 digital inputs,
            // 6-12 relays, 13-16 analog inputs 1-4.
            Popis log = new Popis();

            if (reg.ErrorValue == 1)            
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
                    
            // Bit 8 of register 1002 alone controls the INIT label. For example, 0x0105 has 0x100
            // set, so the label is shown; 0x0005 hides it.
            if ((reg.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Register 1 bits 0-5 map to BtDI1-BtDI6 and log slots 0-5. For example, a value of
            // 0x05 turns DI1 and DI3 green and logs "1","0","1","0","0","0".
            reg.Update(channel, realadresamodulu, 1);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 0);
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 1);
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtDI3.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                BtDI3.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 2);
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtDI4.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtDI4.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 3);
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                BtDI5.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtDI5.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 4);
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                BtDI6.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtDI6.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 5);
            }

            // Register 8 bits 0-6 map to BtRelay1-BtRelay7 and log slots 6-12. Bit n goes to relay
            // n+1 and slot n+6.
            reg.Update(channel, realadresamodulu, 8);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay1.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 6);
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 7);
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtRelay3.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay3.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 8);
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtRelay4.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 9);            
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0",9);
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 10);
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 11);
            }
            if ((reg.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = Color.LightGreen;
                log.Update(channel, realadresamodulu, "1", 12);            
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                log.Update(channel, realadresamodulu, "0", 12);
            }
        
            //read input 1
            reg.Update(channel, realadresamodulu, 4);
            // The raw count is scaled by the range text in the combo box. 0-10V: 5000 shows
            // "5.000". Pt1000/3850: raw/100-50, so 7500 shows "25.00". 0-20mA: raw/1000, so 12000
            // shows "12.00". Both Ohm ranges: raw/10, so 8000 shows "800.00". The "F" formats use
            // the current culture's decimal separator.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIvalue1.Text = RealValue.ToString("F3");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIvalue1.Text = RealValue.ToString("F2");
                LbAOvalueHexa1.Text = reg.LongValue.ToString("X");
            }
            // Logs the label text, not the raw count. If the combo text matches none of the
            // branches above, the label keeps its previous text and that text is logged again.
            log.Update(channel, realadresamodulu, LbAIvalue1.Text, 13);

            
            //read input 2
            reg.Update(channel, realadresamodulu, 5);
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIValue2.Text = RealValue.ToString("F3");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 1000;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue2.Text = RealValue.ToString("F2");
                LbAOvalueHexa2.Text = reg.LongValue.ToString("X");
            }        
            log.Update(channel, realadresamodulu, LbAIValue2.Text, 14);

           
            //read input 3
            reg.Update(channel, realadresamodulu, 6);
            // Inputs 3 and 4 only handle the Pt1000 and two Ohm ranges. With "0-10V" or "0-20mA"
            // selected, their labels are left unchanged.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue3.Text = RealValue.ToString("F2");
                LbAOvalueHexa3.Text = reg.LongValue.ToString("X");
            }
            log.Update(channel, realadresamodulu, LbAIValue3.Text, 15);

            
            //read input 4
            reg.Update(channel, realadresamodulu, 7);
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 100 - 50;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double AIvalue = Convert.ToDouble(reg.LongValue);
                double RealValue = AIvalue / 10;
                LbAIValue4.Text = RealValue.ToString("F2");
                LbAOvalueHexa4.Text = reg.LongValue.ToString("X");
            }
            log.Update(channel, realadresamodulu, LbAIValue4.Text, 16);

            // Register 2 bits 0-5 drive BtLDI1-BtLDI6 with the same bit order as the digital
            // inputs, but these states are not logged.
            reg.Update(channel, realadresamodulu, 2);
            if ((reg.LongValue & 0x01) > 0)
            {
                BtLDI1.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI1.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x02) > 0)
            {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x04) > 0)
            {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x08) > 0)
            {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI4.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x10) > 0)
            {
                BtLDI5.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI5.BackColor = Color.Empty;
            }
            if ((reg.LongValue & 0x20) > 0)
            {
                BtLDI6.BackColor = Color.LightGreen;
            }
            else
            {
                BtLDI6.BackColor = Color.Empty;
            }
            // Uptime is built from two registers: 1006 is the low word and 1007 is shifted up 16
            // bits. For example, low 16 and high 2 give 16 + 131072 = 131088. The uptime field is
            // overwritten on every tick.
            reg.Update(channel, realadresamodulu, 1006);
            uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamodulu, 1007);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(reg.LongValue << 16));
            reg.Update(channel, realadresamodulu, 1010);
            // Register 1010 is shown as a plain decimal count with no scaling.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(reg.LongValue);
        }
              
        /// <summary>
        /// Setting minimum, maximum and current size to the same value fixes the form at that size.
        /// The width gets FormMain.BorderWidth added, so width 400 with a border of 16 gives 416;
        /// the height is used as passed.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
                
        /// <summary>
        /// Tests each checked range in this order: 0-1600 Ohm, 0-5000 Ohm, 0-20 mA, 0-10 V. Each
        /// test writes a range code to register 1103 and sends the calibrator a low point, then a
        /// high point. Each point is followed by two writes to register 1002. The calibrator is
        /// then set to the midpoint, and one read-back value is graded. All waits are Thread.Sleep
        /// on the UI thread, so the form does not respond during a test except inside the dialogs
        /// and DoEvents calls.
        /// </summary>
        private void kalibrujnew()
        {
            try
            {
                // A new Calib is created on every run. The CalibratorSerialPort.Close at the end
                // runs on both the normal and the caught-exception path.
                kalibrator = new Calib();

                double devi;
                double rdev;
                RuntimeValueAttributes attributes;
                
                string message = "Connect calibrator on clips AI1 - AGND!";
                string caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // The modal prompt holds the sequence until the operator confirms the wiring to
                // AI1 - AGND.
                result = MessageBox.Show(message, caption, buttons);                
                TbInfo.AppendText("Calibrating...\r\n");

                //####INPUT RESISTANCE 0-1600 OHM####
                if (Chb1600Ohm.Checked)
                {
                    // The dialog's picture and message are static fields on FormMMIOChangeinputs,
                    // so they are set on the class just before ShowDialog.
                    FormMMIOChangeinputs form2 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    form2.ShowDialog();
                    // Repaints after the modal dialog closes, because the sleeps that follow block
                    // painting.
                    this.Refresh();

                    // Each range uses four equal hex digits for register 1103: 0x3333 here, 0x5555
                    // for 5000 Ohm, 0x4444 for current and 0x2222 for voltage.
                    SetMaskValue(0xffff, 0x3333, 1103);             //set range for AI1-AI4  

                    // The waits in this step add up to 2+4+2+4+3 = 15 seconds of blocked UI.
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);
                    // After each calibrator point, register 1002 gets two writes: mask 0x80 with
                    // value 0x80, then the 0xf0 field. The field value is 0x20 after the low point
                    // (0 Ohm) and 0x40 after the high point (1600 Ohm).
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x20, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 1600);
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x40, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 800);
                    Thread.Sleep(3000);

                    // After the variables are registered, UpdateItem refreshes mStatusItem, and
                    // the scaled value is read through mStatus. The cast to short keeps 16 bits,
                    // so a raw 40000 would read as -25536.
                    CreateAndRegisterVariables(4);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Scaled, out attributes, ValueTransformation.Round);
                    // At 10 counts per ohm, the 800 Ohm midpoint is expected as 8000 counts. A
                    // reading of 8012 gives devi 12 and rdev "1.2" Ohm, which is graded BAD.
                    devi = Math.Abs(doublevalue - 8000);
                    rdev = (doublevalue - 8000) / 10;
                    string s = rdev.ToString("F1");
                    
                    // Passes only when the reading is within 9 counts of the expected value, which
                    // is under 1 Ohm on this range.
                    if (devi < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + devi + "\tDevi. range: " + s + " Ohm\t|OK|\r\n");
                    }
                    else                                                        
                    {
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + devi + "\tDevi. range: " + s + " Ohm\t|BAD|\r\n");
                    }
                    
                    if (!Chb5000Ohm.Checked)                                          
                    {
                        kalibrator.SET("OPEN", 0);
                    }
             
                    kalibrator.SET("OPEN", 0);                                        
                }
                // Lets the form process pending messages between tests so the TbInfo lines show.
                // ReadingTimer ticks can also run here and during the dialogs.
                Application.DoEvents();


                //####   INPUT RESISTANCE 0-5000 OHM   ######
                if (Chb5000Ohm.Checked)
                {
                    // The range dialog is skipped when the 1600 Ohm test already ran, because that
                    // test already showed the same picture-7 resistance prompt.
                    if (!Chb1600Ohm.Checked)                                        
                    {
                        FormMMIOChangeinputs form2 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        form2.ShowDialog();
                    }

                    SetMaskValue(0xffff, 0x5555, 1103);             //set range for AI1-AI4  

                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x20, 1002);
                    Thread.Sleep(4000);
                    // The high point is 5000 Ohm and the midpoint 2500 Ohm, so the expected value
                    // is 25000 counts, which still fits in a short. A reading of 24995 gives devi
                    // 5 and rdev "-0.5", graded OK.
                    kalibrator.SET("R", 5000);
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x40, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(4);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Scaled, out attributes, ValueTransformation.Round);
                    devi = Math.Abs(doublevalue - 25000);
                    rdev = (doublevalue - 25000) / 10;
                    string s = rdev.ToString("F1");


                    if (devi < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + devi + "\tDevi. range: " + s + " Ohm\t|OK|\r\n");
                    }
                    else
                    {
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + devi + "\tDevi. range: " + s + " Ohm\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);                                   

                }
                Application.DoEvents();


                //####   INPUT CURRENT 0-20mA   ######
                if (Chb20mA.Checked)
                {
                    FormMMIOChangeinputs form2 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 6;
                    FormMMIOChangeinputs.message = "Set current range!";
                    form2.ShowDialog();
                    this.Refresh();

                    SetMaskValue(0xffff, 0x4444, 1103);             //set range for AI1-AI4  

                    // The current test clears both U and R first. The high point is R 100 with U
                    // 2.5, the check point is U 1.25, and the expected value is 10000 counts.
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x20, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.5);
                    Thread.Sleep(4000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x40, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);                    
                    Thread.Sleep(4000);

                    CreateAndRegisterVariables(4);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Scaled, out attributes, ValueTransformation.Round);
                    devi = Math.Abs(doublevalue - 10000);
                    // Divides by 1000 counts per mA. A reading of 10007 gives devi 7 and "0.007"
                    // mA, graded OK.
                    rdev = (doublevalue - 10000) / 1000;
                    string s = rdev.ToString("F3");

                    if (devi < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + devi + "\tDevi. range: " + s + " mA\t|OK|\r\n");
                    }
                    else                                                        
                    {
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + devi + "\tDevi. range: " + s + " mA\t|BAD|\r\n");
                    }
                    // Leaves the calibrator at R 0 between two OPEN commands before the voltage
                    // test or the end prompt.
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                Application.DoEvents();


                //####   INPUT VOLTAGE 0-10V   ######
                if (Chb10V.Checked)
                {
                    FormMMIOChangeinputs form2 = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    form2.ShowDialog();
                    this.Refresh();

                    // The voltage test uses 0 V as the low point and 10 V as the high point, with
                    // R 100 set first. At 1000 counts per volt, the 5 V midpoint is expected as
                    // 5000 counts.
                    SetMaskValue(0xffff, 0x2222, 1103);             //set range for AI1-AI4  

                    kalibrator.SET("U", 0);
                    Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x20, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);                    
                    Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, 1002);
                    SetMaskValue(0xf0, 0x40, 1002);
                    Thread.Sleep(4000);
                    kalibrator.SET("U", 5);
                    Thread.Sleep(3000);

                    CreateAndRegisterVariables(4);
                    mDriver.UpdateItem(mStatusItem);
                    doublevalue = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Scaled, out attributes, ValueTransformation.Round);
                    // For example, a reading of 4988 gives devi 12 and "-0.012" V, graded BAD.
                    devi = Math.Abs(doublevalue - 5000);
                    rdev = (doublevalue - 5000) / 1000;
                    string s = rdev.ToString("F3");

                    if (devi < 10)
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + devi + "\tDevi. range: " + s + " V\t|OK|\r\n");
                    }
                    else                                                        
                    {
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + devi + "\tDevi. range: " + s + " V\t|BAD|\r\n");
                    }
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }


                // The operator must remove the calibrator before the analog outputs are driven and
                // the ranges are restored.
                message = "Disconnect calibrator!";
                caption = "Disconnect calibrator";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                this.Refresh();

                TbInfo.AppendText("Calibrator disconnected!\r\n");	
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                
                Thread.Sleep(1000);

                //AO
                if (ChbSetAO.Checked)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    // Registers 9 and 10 receive 0xfff. The combo texts are set directly so the
                    // display shows "10,00" without a read-back.
                    SetMaskValue(0xffff, 0xfff, 9);           //set AO1            
                    CbAO1.Text = "10,00";
                    SetMaskValue(0xffff, 0xfff, 10);            //set AO2
                    CbAO2.Text = "10,00";
                }
                
                //restore input settings                
                ReadingTimer.Enabled = false;
                // Sets only bit 0x0001 of register 1002 before the ranges are restored.
                SetMaskValue(0x0001, 0x0001, 1002);
                               
                // The same dialog instance is shown twice. Its static picture and message are
                // changed between the calls: picture 8 first, then picture 10.
                FormMMIOChangeinputs form3 = new FormMMIOChangeinputs();
                FormMMIOChangeinputs.picture = 8;
                FormMMIOChangeinputs.message = "Set voltage range!";
                form3.ShowDialog();

                FormMMIOChangeinputs.picture = 10;
                FormMMIOChangeinputs.message = "Set resistance range!";
                form3.ShowDialog();
                this.Refresh();
                // Unlike the test codes, 0x1112 is not uniform: the lowest hex digit gets 2, the
                // voltage code, and the upper three get 1.
                SetMaskValue(0xffff, 0x1112, 1103);             //set range for AI1-AI4  
                
                // Runs while the timer is still off, so the restart below happens only after the
                // settings are loaded.
                readsettings();
                ReadingTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // On failure the message goes to both TbInfo and a message box, and the timer is
                // re-enabled. The calibrator and the 1103 range are left as they were at the
                // failing step.
                TbInfo.AppendText(ex.Message + "\r\n");
                string message = ex.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);            
                ReadingTimer.Enabled = true;
            }
            
            // Reached after both the completed sequence and a caught exception.
            CalibratorSerialPort.Close();
        }

	}
}
