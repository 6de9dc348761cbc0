/*
 * Runs the polling tick, the analog-input calibration sequence and the control handlers for one
 * Modbus I/O module. The tick reads a fixed set of registers through one reused Register object,
 * colours the buttons and labels from the bits and values it reads, and hands each digital, relay
 * and analog value to a Popis object under slot indices 0 to 16. Kalibruj walks the user through
 * range-switch prompts, drives an external calibrator through Calib and writes range and status
 * bits with SetMaskValue. The combo and button handlers write the same range, relay and latch
 * registers. All of them share channel, realadresamodulu and the allowwrite flag, and calibration
 * stops ReadingTimer while its final steps run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ModComTool;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0106 : Form
    {
        #region Timer
        /// <summary>
        /// Reuses one Register for each address in turn. The order is 1002 (state), 1 (DIs), 8
        /// (relays), 4 to 7 (AI1 to AI4), 2 (LDIs), 1006 and 1007 (uptime), then 1010 (EEPROM
        /// writes). Popis slots are 0 to 5 for DI1 to DI6, 6 to 12 for relays 1 to 7, and 13 to 16
        /// for AI1 to AI4. LDI states are only shown, not stored.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Readout of module state
            Register rstate = new Register(channel, realadresamodulu, 1002);
            Popis d1 = new Popis();
            // Only this first read decides the connection text. The reads after it are not
            // checked, so their values are used even when this one failed.
            if (rstate.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            } else {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 (0x100) of register 1002 decides whether the INIT indicator is shown. For
            // example, 0x0100 shows it and 0x00FF hides it.
            if ((rstate.LongValue & (1 << 8)) == 0) 
                toolStripStatusINIT.Visible = false; 
            else 
                toolStripStatusINIT.Visible = true; 

            // Readout of DIs

            rstate.Update(channel, realadresamodulu, 1);

            // Bit n of register 1 belongs to DI n+1. For example, a value of 0x05 lights DI1 and
            // DI3 and stores "1" in slots 0 and 2, with "0" in the other DI slots.
            if ((((rstate.LongValue) & (Convert.ToInt32(1)))) > 0) {
                BtDI1.BackColor = Color.LightGreen;
                // The last argument is the Popis slot index. The "1" or "0" string mirrors the
                // colour chosen on the line above.
                d1.Update(channel, realadresamodulu, "1",0);
            }
            else {
                BtDI1.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0",0); 
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(2)))) > 0) {
                BtDI2.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1",1);
            }
            else {
                BtDI2.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 1);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(4)))) > 0) {
                BtDI3.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 2);
            }
            else {
                BtDI3.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 2);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(8)))) > 0) {
                BtDI4.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 3);
            }
            else {
                BtDI4.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 3);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(16)))) > 0) {
                BtDI5.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 4);
            }
            else {
                BtDI5.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 4);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(32)))) > 0) {
                BtDI6.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 5);
            }
            else {
                BtDI6.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 5);
            }

            // Readout of relay states

            rstate.Update(channel, realadresamodulu, 8);

            // Register 8 bits 0 to 6 map to relays 1 to 7. The relay click handlers use the same
            // masks, so a button's colour reflects the bit that button writes.
            if ((((rstate.LongValue) & (Convert.ToInt32(1)))) > 0) { 
                BtRelay1.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 6);
            }
            else { 
                BtRelay1.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 6);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(2)))) > 0) {
                BtRelay2.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 7);
            } else {
                BtRelay2.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 7);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(4)))) > 0) {
                BtRelay3.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 8);
            }
            else {
                BtRelay3.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 8);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(8)))) > 0) {
                BtRelay4.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 9);
            }
            else {
                BtRelay4.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 9);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(16)))) > 0) {
                BtRelay5.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 10);
            }
            else {
                BtRelay5.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 10);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(32)))) > 0) {
                BtRelay6.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 11);
            }
            else {
                BtRelay6.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 11);
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(64)))) > 0) {
                BtRelay7.BackColor = Color.LightGreen;
                d1.Update(channel, realadresamodulu, "1", 12);
            }
            else {
                BtRelay7.BackColor = Color.Empty;
                d1.Update(channel, realadresamodulu, "0", 12);
            }  

            // Readout of AIs

            rstate.Update(channel, realadresamodulu, 4); // 1 AI
            // The scaling depends on the range text currently selected in the combo. If the text
            // matches none of the cases, both labels keep their previous text, and that stale text
            // is still passed to slot 13 below.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double doub1;
                double doubvo1;
                doub1 = Convert.ToDouble(rstate.LongValue);
                // Reads the 0-10V range in millivolts with three decimals. For example, a raw 5000
                // becomes 5.000.
                doubvo1 = doub1 / 1000;
                LbAIvalue1.Text = string.Format("{0:F3}", doubvo1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double doub2;
                double doubvo2;
                doub2 = Convert.ToDouble(rstate.LongValue);
                // Reads Pt1000 in hundredths of a degree offset by 50. A raw 0 gives -50.00, and a
                // raw 7500 gives 7500/100 - 50 = 25.00.
                doubvo2 = (doub2 / 100) - 50;
                LbAIvalue1.Text = string.Format("{0:F2}", doubvo2);
                LbAOvalueHexa1.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                double doub3;
                double doubvo3;
                doub3 = Convert.ToDouble(rstate.LongValue);
                // Reads 0-20mA in thousandths with two decimals. For example, a raw 12000 becomes
                // 12.00.
                doubvo3 = doub3 / 1000;
                LbAIvalue1.Text = string.Format("{0:F2}", doubvo3);
                LbAOvalueHexa1.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double doub4;
                double doubvo4;
                doub4 = Convert.ToDouble(rstate.LongValue);
                // Reads the resistance ranges in tenths of an ohm. For example, a raw 8000 becomes
                // 800.00.
                doubvo4 = doub4 / 10;
                LbAIvalue1.Text = string.Format("{0:F2}", doubvo4);
                LbAOvalueHexa1.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double doub5;
                double doubvo5;
                doub5 = Convert.ToDouble(rstate.LongValue);
                doubvo5 = doub5 / 10;
                LbAIvalue1.Text = string.Format("{0:F2}", doubvo5);
                LbAOvalueHexa1.Text = string.Format("{0:X}", rstate.LongValue);
            }
            // The formatted label text is what gets stored, not the raw count, so the stored
            // string follows the current culture's decimal separator and the chosen precision.
            d1.Update(channel, realadresamodulu, LbAIvalue1.Text, 13);

            rstate.Update(channel, realadresamodulu, 5); // 2 AI
            // AI2 uses the same five ranges and scale factors as AI1, reading register 5 and
            // storing to slot 14.
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double doub6;
                double doubvo6;
                doub6 = Convert.ToDouble(rstate.LongValue);
                doubvo6 = doub6 / 1000;
                LbAIValue2.Text = string.Format("{0:F3}", doubvo6);
                LbAOvalueHexa2.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double doub7;
                double doubvo7;
                doub7 = Convert.ToDouble(rstate.LongValue);
                doubvo7 = (doub7 / 100) - 50;
                LbAIValue2.Text = string.Format("{0:F2}", doubvo7);
                LbAOvalueHexa2.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double doub8;
                double doubvo8;
                doub8 = Convert.ToDouble(rstate.LongValue);
                doubvo8 = doub8 / 1000;
                LbAIValue2.Text = string.Format("{0:F2}", doubvo8);
                LbAOvalueHexa2.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double doub9;
                double doubvo9;
                doub9 = Convert.ToDouble(rstate.LongValue);
                doubvo9 = doub9 / 10;
                LbAIValue2.Text = string.Format("{0:F2}", doubvo9);
                LbAOvalueHexa2.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double doub10;
                double doubvo10;
                doub10 = Convert.ToDouble(rstate.LongValue);
                doubvo10 = doub10 / 10;
                LbAIValue2.Text = string.Format("{0:F2}", doubvo10);
                LbAOvalueHexa2.Text = string.Format("{0:X}", rstate.LongValue);
            }
            d1.Update(channel, realadresamodulu, LbAIValue2.Text, 14);

            rstate.Update(channel, realadresamodulu, 6); // 3 AI
            // AI3 and AI4 only offer the three resistive ranges, which matches their combo
            // handlers writing only codes 1, 3 and 5.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double doub11;
                double doubvo11;
                doub11 = Convert.ToDouble(rstate.LongValue);
                doubvo11 = (doub11 / 100) - 50;
                LbAIValue3.Text = string.Format("{0:F2}", doubvo11);
                LbAOvalueHexa3.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double doub12;
                double doubvo12;
                doub12 = Convert.ToDouble(rstate.LongValue);
                doubvo12 = doub12 / 10;
                LbAIValue3.Text = string.Format("{0:F2}", doubvo12);
                LbAOvalueHexa3.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double doub13;
                double doubvo13;
                doub13 = Convert.ToDouble(rstate.LongValue);
                doubvo13 = doub13 / 10;
                LbAIValue3.Text = string.Format("{0:F2}", doubvo13);
                LbAOvalueHexa3.Text = string.Format("{0:X}", rstate.LongValue);
            }
            d1.Update(channel, realadresamodulu, LbAIValue3.Text, 15);

            rstate.Update(channel, realadresamodulu, 7);  // 4 AI
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double doub14;
                double doubvo14;
                doub14 = Convert.ToDouble(rstate.LongValue);
                doubvo14 = (doub14 / 100) - 50;
                LbAIValue4.Text = string.Format("{0:F2}", doubvo14);
                LbAOvalueHexa4.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double doub15;
                double doubvo15;
                doub15 = Convert.ToDouble(rstate.LongValue);
                doubvo15 = doub15 / 10;
                LbAIValue4.Text = string.Format("{0:F2}", doubvo15);
                LbAOvalueHexa4.Text = string.Format("{0:X}", rstate.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double doub16;
                double doubvo16;
                doub16 = Convert.ToDouble(rstate.LongValue);
                doubvo16 = doub16 / 10;
                LbAIValue4.Text = string.Format("{0:F2}", doubvo16);
                LbAOvalueHexa4.Text = string.Format("{0:X}", rstate.LongValue);
            }
            d1.Update(channel, realadresamodulu, LbAIValue4.Text, 16);

            // readout of LDI states
            rstate.Update(channel, realadresamodulu, 2);
            // Register 2 bits 0 to 5 light LDI1 to LDI6. Unlike the DIs, nothing is written to
            // Popis here.
            if ((((rstate.LongValue) & (Convert.ToInt32(1)))) > 0) {
                BtLDI1.BackColor = Color.LightGreen;    
            }
            else {
                BtLDI1.BackColor = Color.Empty;
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(2)))) > 0) {
                BtLDI2.BackColor = Color.LightGreen;
            }
            else {
                BtLDI2.BackColor = Color.Empty;
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(4)))) > 0) {
                BtLDI3.BackColor = Color.LightGreen;
            }
            else {
                BtLDI3.BackColor = Color.Empty;
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(8)))) > 0) {
                BtLDI4.BackColor = Color.LightGreen;
            }
            else {
                BtLDI4.BackColor = Color.Empty;
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(16)))) > 0) {
                BtLDI5.BackColor = Color.LightGreen;
            }
            else {
                BtLDI5.BackColor = Color.Empty;        
            }
            if ((((rstate.LongValue) & (Convert.ToInt32(32)))) > 0) {
                BtLDI6.BackColor = Color.LightGreen;
            }
            else {
                BtLDI6.BackColor = Color.Empty;         
            }

            // uptime
            rstate.Update(channel, realadresamodulu, 1006);
            // Register 1006 gives the low 16 bits of uptime and is kept in the uptime field until
            // the high word arrives.
            uptime = Convert.ToInt64(rstate.LongValue);
            
            rstate.Update(channel, realadresamodulu, 1007);
            // The high word from register 1007 is shifted into bits 16 and up. For example, 1006 =
            // 16 and 1007 = 2 display 2*65536 + 16 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime +
                Convert.ToInt64(rstate.LongValue << 16));

            // update EEPROM writes
            rstate.Update(channel, realadresamodulu, 1010);
            // Shows register 1010 as a plain decimal count.
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(rstate.LongValue);
        }
        #endregion

        #region OtherFunctions
        /// <summary>
        /// Locks the form to one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added to the width only, and the height is used as given.
        /// </summary>
        void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// For each checked range it prompts for the switch position, sets all four AI channels to
        /// that range code, then feeds a low calibrator point and writes 0x20 into bits 4 to 7 of
        /// rstatus. It then feeds a high point and writes 0x40. Finally it checks AI1 at a midpoint
        /// and logs OK or BAD. Range codes match the combo handlers: 1 is Pt1000, 2 is 0-10V, 3 is
        /// 0-1600Ohm, 4 is 0-20mA and 5 is 0-5000Ohm. It runs on the calling thread, with Sleeps of
        /// several seconds between steps.
        /// </summary>
        private void Kalibruj() 
        {
            try
            {
                // A new Calib is created on every run. CalibratorSerialPort is closed after the
                // try/catch, whether or not an exception occurred.
                kalibrator = new Calib();
                double devipieces;    
                double deviRange;     
                string vystup = "Connect calibrator on clips AI1 - AGND!";
                string caption = "Connect calibrator";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Blocks until the user acknowledges the wiring prompt, before any register or
                // calibrator command is sent.
                result = MessageBox.Show(vystup, caption, buttons);
                TbInfo.AppendText("Calibrating...\r\n");
                if (Chb1600Ohm.Checked) // calibration resistance range
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    this.Refresh();
                    // Writing 0x3333 under mask 0xFFFF puts code 3 (0-1600Ohm) into every 4-bit
                    // channel field at once.
                    SetMaskValue(0xFFFF, 0x3333, rrangeforAIchannels1234);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    // Each calibration point sets bit 0x80 of rstatus first and then the point
                    // code in bits 4 to 7 (mask 240 = 0xF0). Here 0x20 is written while the
                    // calibrator outputs 0 Ω, and 0x40 is written later at 1600 Ω. The Sleeps
                    // before and after give the input and the module time to settle.
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x20, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 1600);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x40, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 800);
                    System.Threading.Thread.Sleep(3000);
                    // The check reads AI1 through the driver item rather than the Register class.
                    // The expected raw value for 800 Ω is 8000 in tenths of an ohm. For example, a
                    // reading of 8004 gives 4 pieces and +0.4 Ω, which is OK because it is under
                    // 10 pieces.
                    CreateAndRegisterVariable(rvalueofchannelAI1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes status;
                    // The value is cast to short, so readings above 32767 would wrap to negative.
                    // The expected midpoints used here (5000 to 25000) all fit.
                    doublevalue = (short)mStatus.GetInt64(0, out status, 
                        ValueTransformation.None);
                    devipieces = Math.Abs(doublevalue - 8000);
                    deviRange = doublevalue - 8000;
                    deviRange = deviRange / 10;
                    string Pevirange2 = string.Format("{0:F1}", deviRange);
                    if (devipieces < 10)
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " Ohm\t|OK|\r\n");
                    else
                        TbInfo.AppendText("AI1-AI4 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2+ " Ohm\t|BAD|\r\n");
                    // When the 5000 Ω range is not selected, OPEN is sent twice. Either way, the
                    // calibrator output is opened before the next block.
                    if (Chb5000Ohm.Checked == false)
                        kalibrator.SET("OPEN", 0);
                    kalibrator.SET("OPEN", 0);
                }
                // Lets the UI process pending messages so TbInfo shows the appended lines between
                // the long blocking blocks.
                System.Windows.Forms.Application.DoEvents();
                if (Chb5000Ohm.Checked) // calibration resistance range
                {
                    // The resistance-position prompt is skipped when the 1600 Ω block has already
                    // asked for it in this run.
                    if (Chb1600Ohm.Checked == false)
                    {
                        FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 7;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        changinp.ShowDialog();
                    }
                    // 0x5555 sets every channel to code 5 (0-5000Ohm). The points are 0 Ω and 5000
                    // Ω, and the check is at 2500 Ω.
                    SetMaskValue(0xFFFF, 0x5555, rrangeforAIchannels1234);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x20, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 5000);
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x40, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 2500);
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariable(rvalueofchannelAI1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes status;
                    doublevalue = (short)mStatus.GetInt64(0, out status, ValueTransformation.None);
                    // 2500 Ω is expected as 25000 tenths. A reading of 24985 would give 15 pieces
                    // and -1.5 Ω, which is BAD.
                    devipieces = Math.Abs(doublevalue - 25000);
                    deviRange = doublevalue - 25000;
                    deviRange = deviRange / 10;
                    string Pevirange2 = string.Format("{0:F1}", deviRange);
                    if (devipieces < 10)
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " Ohm\t|OK|\r\n");
                    else
                        TbInfo.AppendText("AI1-AI4 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " Ohm\t|BAD|\r\n");
                    kalibrator.SET("OPEN", 0);
                }
                System.Windows.Forms.Application.DoEvents();
                if (Chb20mA.Checked) // calibration current range
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 6;
                    FormMMIOChangeinputs.message = "Set current range!";
                    changinp.ShowDialog();
                    this.Refresh();
                    // 0x4444 sets every channel to code 4 (0-20mA). The calibrator is driven as a
                    // voltage source, with 2.50 for the high point and 1.25 for the check.
                    SetMaskValue(0xFFFF, 0x4444, rrangeforAIchannels1234);
                    kalibrator.SET("U", 0);
                    kalibrator.SET("R", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x20, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 2.50);
                    System.Threading.Thread.Sleep(4000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x40, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 1.25);
                    System.Threading.Thread.Sleep(4000);
                    CreateAndRegisterVariable(rvalueofchannelAI1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes status;
                    doublevalue = (short)mStatus.GetInt64(0, out status, ValueTransformation.None);
                    // The check expects 10000 raw, which shows as 10.000 mA after the division by
                    // 1000 below. The OK limit is again under 10 pieces.
                    devipieces = Math.Abs(doublevalue - 10000);
                    deviRange = doublevalue - 10000;
                    deviRange = deviRange / 1000;
                    string Pevirange2 = string.Format("{0:F3}", deviRange);
                    if (devipieces < 10)
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " mA\t|OK|\r\n");
                    else
                        TbInfo.AppendText("AI1-AI4 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " mA\t|BAD|\r\n");
                    kalibrator.SET("OPEN",0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN",0);
                }
                System.Windows.Forms.Application.DoEvents();
                if (Chb10V.Checked) // calibration voltage range
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    changinp.ShowDialog();
                    this.Refresh();
                    // 0x2222 sets every channel to code 2 (0-10V). The points are 0 V and 10 V,
                    // and the check at 5 V expects 5000 raw, shown as 5.000 V.
                    SetMaskValue(0xFFFF, 0x2222, rrangeforAIchannels1234);
                    kalibrator.SET("U", 0);
                    System.Threading.Thread.Sleep(2000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x20, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("R", 100);
                    kalibrator.SET("U", 10);
                    System.Threading.Thread.Sleep(3000);
                    SetMaskValue(0x80, 0x80, rstatus);
                    SetMaskValue(240, 0x40, rstatus);
                    System.Threading.Thread.Sleep(4000);
                    kalibrator.SET("U", 5);
                    System.Threading.Thread.Sleep(3000);
                    CreateAndRegisterVariable(rvalueofchannelAI1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes status;
                    doublevalue = (short)mStatus.GetInt64(0, out status, ValueTransformation.None);
                    devipieces = Math.Abs(doublevalue - 5000);
                    deviRange = doublevalue - 5000;
                    deviRange = deviRange / 1000;
                    string Pevirange2 = string.Format("{0:F3}", deviRange);
                    if (devipieces < 10)
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " V\t|OK|\r\n");
                    else
                        TbInfo.AppendText("AI1-AI4 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + Pevirange2 + " V\t|BAD|\r\n");
                    kalibrator.SET("OPEN", 0);
                    kalibrator.SET("R", 0);
                    kalibrator.SET("OPEN", 0);
                }
                string vystup2          = "Disconnect calibrator!";
                string caption2         = "Disconnect calibrator";
                MessageBoxButtons buttons2  = MessageBoxButtons.OK;
                DialogResult result2;
                result2 = MessageBox.Show(vystup2, caption2, buttons2);
                this.Refresh();
                TbInfo.AppendText("Calibrator disconnected!\r\n");
                TbInfo.AppendText("Protection calibrator ...set 0 V\r\n");
                System.Threading.Thread.Sleep(1000);
                if (ChbSetAO.Checked)
                {
                    TbInfo.AppendText("Setting analog outputs...\r\n");
                    // When requested, 0xFFF (4095) is written to both AO value registers, and the
                    // combos show "10,00" to match.
                    SetMaskValue(0xFFFF, 0xFFF, rvalueofchannelAO1);
                    CbAO1.Text = "10,00";                   
                    SetMaskValue(0xFFFF, 0xFFF, rvalueofchannelAO2);
                    CbAO2.Text = "10,00";
                }
                // Polling stops here and restarts only after Readsettings below. The catch block
                // also re-enables it, so a failure does not leave the form frozen.
                ReadingTimer.Enabled = false;
                // unfreeze the calibration
                SetMaskValue(1, 1, rstatus);
                //zero offset correction
                FormMMIOChangeinputs changinp2 = new FormMMIOChangeinputs();
                FormMMIOChangeinputs.picture = 8;
                FormMMIOChangeinputs.message = "Set voltage range!";
                changinp2.ShowDialog();
                FormMMIOChangeinputs.picture = 10;
                FormMMIOChangeinputs.message = "Set resistance range!";
                changinp2.ShowDialog();
                this.Refresh();
                // 0x1112 puts code 2 (0-10V) on AI1 and code 1 (Pt1000) on AI2 to AI4. This
                // matches the two switch prompts just shown.
                SetMaskValue(0xFFFF, 0x1112, rrangeforAIchannels1234);
                // Readsettings runs before the timer restarts, so the first tick after calibration
                // follows whatever it loads.
                Readsettings();
                ReadingTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any exception inside the sequence is written to TbInfo and shown in a message
                // box. The range and status registers keep whatever was last written before the
                // failure.
                TbInfo.AppendText(ex.Message + "\r\n");
                string vystup = ex.Message;
                string caption = "Exception!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(vystup, caption, buttons);
                ReadingTimer.Enabled = true;
            }
            // Reached on both the normal path and the exception path.
            CalibratorSerialPort.Close();
        }
        #endregion

        #region Buttons
        /// <summary>
        /// Each relay button passes the same bit mask that the tick tests for that relay, together
        /// with register 8.
        /// </summary>
        private void BtRelay1_Click(object sender, EventArgs e){SetNegativeValue(1, 8);}
        private void BtRelay2_Click(object sender, EventArgs e){SetNegativeValue(2, 8);}
        private void BtRelay3_Click(object sender, EventArgs e){SetNegativeValue(4, 8);}
        private void BtRelay4_Click(object sender, EventArgs e){SetNegativeValue(8, 8);}
        private void BtRelay5_Click(object sender, EventArgs e){SetNegativeValue(16, 8);}
        private void BtRelay6_Click(object sender, EventArgs e){SetNegativeValue(32, 8);}
        private void BtRelay7_Click(object sender, EventArgs e){SetNegativeValue(64, 8);}
                
        /// <summary>
        /// Writes are made only while allowwrite is true. AI1 owns the low 4 bits (mask 15) of the
        /// range register. A switch-position prompt is shown before each write, and the unit label
        /// changes after it.
        /// </summary>
        private void CbAOChangeRange1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAOChangeRange1.Text == "0-10V")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 8;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    changinp.ShowDialog();
                    SetMaskValue(15, 0x2, rrangeforAIchannels1234);
                    LbAIRange1.Text = "V";
                }
                else if (CbAOChangeRange1.Text == "Pt1000/3850")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(15, 0x1, rrangeforAIchannels1234);
                    LbAIRange1.Text = "°C";

                }
                else if (CbAOChangeRange1.Text == "0-1600Ohm")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(15, 0x3, rrangeforAIchannels1234);
                    LbAIRange1.Text = "Ohm";
                }
                else if (CbAOChangeRange1.Text == "0-20mA")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 6;
                    // The current range is the only one whose prompt also asks for the 125 Ω
                    // resistor.
                    FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                    changinp.ShowDialog();
                    SetMaskValue(15, 0x4, rrangeforAIchannels1234);
                    LbAIRange1.Text = "mA";
                }
                else if (CbAOChangeRange1.Text == "0-5000Ohm")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 7;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(15, 0x5, rrangeforAIchannels1234);
                    LbAIRange1.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// AI2 owns bits 4 to 7 (mask 240 = 0xF0), so its codes are shifted one nibble, for example
        /// 0x20 for 0-10V. It uses pictures 9 to 11 where AI1 uses 6 to 8.
        /// </summary>
        private void CbAOChangeRange2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAOChangeRange2.Text == "0-10V")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 11;
                    FormMMIOChangeinputs.message = "Set voltage range!";
                    changinp.ShowDialog();
                    SetMaskValue(240, 0x20, rrangeforAIchannels1234);
                    LbAIRange2.Text = "V";
                }
                else if (CbAOChangeRange2.Text == "Pt1000/3850")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(240, 0x10, rrangeforAIchannels1234);
                    LbAIRange2.Text = "°C";

                }
                else if (CbAOChangeRange2.Text == "0-1600Ohm")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(240, 0x30, rrangeforAIchannels1234);
                    LbAIRange2.Text = "Ohm";
                }
                else if (CbAOChangeRange2.Text == "0-20mA")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 9;
                    FormMMIOChangeinputs.message = "Set current range  and\r\nconnect a resistor of 125 ohms!";
                    changinp.ShowDialog();
                    SetMaskValue(240, 0x40, rrangeforAIchannels1234);
                    LbAIRange2.Text = "mA";
                }
                else if (CbAOChangeRange2.Text == "0-5000Ohm")
                {
                    FormMMIOChangeinputs changinp = new FormMMIOChangeinputs();

                    FormMMIOChangeinputs.picture = 10;
                    FormMMIOChangeinputs.message = "Set resistance range!";
                    changinp.ShowDialog();
                    SetMaskValue(240, 0x50, rrangeforAIchannels1234);
                    LbAIRange2.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// AI3 owns bits 8 to 11 (mask 0xF00). It writes without any switch prompt and only offers
        /// the resistive codes 1, 3 and 5.
        /// </summary>
        private void CbAOChangeRange3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAOChangeRange3.Text == "Pt1000/3850")
                {
                    SetMaskValue(0xF00, 0x100, rrangeforAIchannels1234);
                    LbAIRange3.Text = "°C";
                }
                else if (CbAOChangeRange3.Text == "0-1600Ohm")
                {
                    SetMaskValue(0xF00, 0x300, rrangeforAIchannels1234);
                    LbAIRange3.Text = "Ohm";
                }
                else if (CbAOChangeRange3.Text == "0-5000Ohm")
                {
                    SetMaskValue(0xF00, 0x500, rrangeforAIchannels1234);
                    LbAIRange3.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// AI4 owns bits 12 to 15 (mask 0xF000), with the same three resistive codes as AI3.
        /// </summary>
        private void CbAOChangeRange4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAOChangeRange4.Text == "Pt1000/3850")
                {
                    SetMaskValue(0xF000, 0x1000, rrangeforAIchannels1234);
                    LbAIRange4.Text = "°C";
                }
                else if (CbAOChangeRange4.Text == "0-1600Ohm")
                {
                    SetMaskValue(0xF000, 0x3000, rrangeforAIchannels1234);
                    LbAIRange4.Text = "Ohm";
                }
                else if (CbAOChangeRange4.Text == "0-5000Ohm")
                {
                    SetMaskValue(0xF000, 0x5000, rrangeforAIchannels1234);
                    LbAIRange4.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// LDI1 uses bit 0 of rlatchedenable and bit 0 of rlatchstate. Disable clears only the
        /// enable bit and greys out the zero button. Both Log options write the latch state bit
        /// before setting enable, so the latch turns on with the chosen level already in place.
        /// </summary>
        private void CbLDIState1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbLDIState1.Text == "Disable")
                {
                    SetMaskValue(0x1, 0x0, rlatchedenable);
                    BtZeroLDI1.Enabled = false;
                }
                if (CbLDIState1.Text == "Log(0)")
                {
                    SetMaskValue(0x1, 0x0, rlatchstate);
                    SetMaskValue(0x1, 0x1, rlatchedenable);
                    BtZeroLDI1.Enabled = true;
                }
                if (CbLDIState1.Text == "Log(1)")
                {
                    SetMaskValue(0x1, 0x1, rlatchstate);
                    SetMaskValue(0x1, 0x1, rlatchedenable);
                    BtZeroLDI1.Enabled = true;
                }
            }
        }
        #endregion
    }
}
