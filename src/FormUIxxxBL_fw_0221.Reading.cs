/*
 * Polls one device module on a timer and shows its registers on the form: connection state, flags,
 * uptime, inputs, relays, temperatures, humidity, CO2, the real-time clock and input counters.
 * Each value is shown in a control and also handed to popis under a fixed index. The same partial
 * form also writes settings back: the baud rate, remote limits, symbol registers, an EEPROM
 * initialization and a PT1000 calibration sequence. Reads through mDriver always follow the same
 * order: CreateAndRegisterVariables(address), then mDriver.UpdateItem(mStatusItem), then
 * mStatus.GetInt64; a write sets mStatus and calls mDriver.WriteItem. The allowwrite flag stops
 * control handlers from writing while a tab is being filled from the device.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using graph_demo;
using ModComTool;


namespace Caldelio
{
public partial class FormUIxxxBL_fw_0221: Form
{
    /// <summary>
    /// One poll of the module, run on each timer tick. A single Register object is reused: each
    /// Update(channel, address, register) call reloads it, and LongValue is read straight after, so
    /// the order of Update and read must be kept.
    /// </summary>
    void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // register class initialization 
            Register register = new Register(channel, realadresamoduluUI, 1);
            // popis gets each value as text under a fixed index: 0 and 1 for relays, 3, 4, 5 and
            // 13 for the inputs, and 6 to 12 for the analog values.
            Popis popis = new Popis();
            
            // The whole poll runs under the form's lock, and the remote-limit Leave handlers take
            // the same lock around their writes.
            Monitor.Enter(this);
            try
            {

            // Register 3 is read first; its ErrorValue sets the connection label and its bits
            // 0x0800 and 0x1000 set the write-lock picture.
            register.Update(channel, realadresamoduluUI, 0x3);
            Register init = new Register(channel, realadresamoduluUI, 2);
            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";                 
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            
            // Bit 0x100 of register 2 marks the unit as initialized.
            if ((init.LongValue & 0x100) == 0x00) // initialized bit 
            {
                PictureInit.Visible = false;
            }
            else
            {
                PictureInit.Visible = true;                
            }
            
            
            // Either bit shows the lock picture. For example 0x1000 gives 0 | 0x1000, which is not
            // zero, so the picture is shown.
            if (((register.LongValue & 0x0800) | (register.LongValue & 0x1000)) == 0x00) //write bit
            {
                PictureWriteLock.Visible = false;
            }
            else
            {
                PictureWriteLock.Visible = true;
            }
            
                        
            // Uptime is 32 bits split over two 16-bit registers: 1000 holds the low word and 1001
            // the high word, shifted left 16. For example low 5 and high 2 give 2 × 65536 + 5 =
            // 131077.
            register.Update(channel, realadresamoduluUI, 1000); //registr of uptime 
            uptime = Convert.ToInt64(register.LongValue);
            register.Update(channel, realadresamoduluUI, 1001); //upper registr of uptime 
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(register.LongValue << 16));
            
            
            //*************************************  TP DIGITAL**********************************************

           
            register.Update(channel, realadresamoduluUI, 0x9); //simbol tp digital
            PictureEepromWrite.Text = register.LongValue.ToString();
            
            // Register 0x0A holds the live inputs in bits 0 to 3 (DI1, DI2, push, PIR) and their
            // latched copies in bits 8 to 11 (0x100 to 0x800).
            register.Update(channel, realadresamoduluUI, 0x0a);// binary input
            if ((register.LongValue & 0x01) > 0x00)
            {
                BtDI1.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 3);

            }
            if ((register.LongValue & 0x02) > 0x00)
            {
                BtDI2.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 4);

            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 4);

            }
            if ((register.LongValue & 0x04) > 0x00)
            {
                BtPush.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                BtPush.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 5);

            }
            if ((register.LongValue & 0x08) > 0x00)
            {
                BtPIR.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 13);
            }
            else
            {
                BtPIR.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 13);

            }

            // Latch colours are refreshed only while tab index 2 is selected; on other tabs those
            // buttons keep their last colour.
            if (tabControl1.SelectedIndex == 2) //TP = DigitalInputs
            {
                if ((register.LongValue & 0x100) > 0x00)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((register.LongValue & 0x200) > 0x00)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
                if ((register.LongValue & 0x400) > 0x00)
                {
                    BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = Color.Empty;
                }
                if ((register.LongValue & 0x800) > 0x00)
                {
                    BtLatchPIR.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPIR.BackColor = Color.Empty;
                }
            }

            // Register 7 holds the two relay states in bits 0 and 1; popis gets them at indexes 0
            // and 1.
            register.Update(channel, realadresamoduluUI, 0x07); //relays

            if ((register.LongValue & 0x01) > 0x00)
            {
                BTRelay1.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 0);

            }
            if ((register.LongValue & 0x02) > 0x00)
            {
                BtRelay2.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluUI, "1", 1);

            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluUI, "0", 1);

            }
            //temperature
            register.Update(channel, realadresamoduluUI, 0x0b); //temperature setpoint
            // The cast to short sign-extends the 16-bit raw value. ~val + 1 equals -val, and
            // dividing by -100 gives val / 100 in degrees. For example raw 0xFF38 becomes -200;
            // ~(-200) + 1 = 200; 200 / -100 = -2.00 °C. Raw 2150 gives 21.50 °C.
            long val = (short)register.LongValue;
            double numberdouble = (Convert.ToDouble(~val + 1) / -100);
            TbTimeSetTemp.Text = string.Format("{0:F2}", (numberdouble)) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble)), 6);
            
            register.Update(channel, realadresamoduluUI, 0x011); //actual temperature
            val = (short)register.LongValue;
            numberdouble = (Convert.ToDouble(~val + 1) / -100);            
            TbTimeActualTemp.Text = string.Format("{0:F2}", (numberdouble)) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble)), 7);

            //humidity  
            register.Update(channel, realadresamoduluUI, 0x12); //humidity setpoint
            // Humidity is not cast to short, so it is treated as unsigned hundredths of a percent:
            // raw 4550 shows as 45.50%.
            long val2 = register.LongValue;
            double numberdouble2 = Convert.ToDouble(val2) / 100;
            TbRHSetRH.Text = string.Format("{0:F2}", (numberdouble2)) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble2)), 8);

            register.Update(channel, realadresamoduluUI, 0x13); //actual humidity            
            long val2_1 = register.LongValue;
            double numberdouble2_1 = Convert.ToDouble(val2_1) / 100;
            TbRHActualRH.Text = string.Format("{0:F2}", (numberdouble2_1)) + "%";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble2_1)), 9);


            //CO2
            register.Update(channel, realadresamoduluUI, 0xc8); //ppm
            // CO2 ppm is shown with no decimals, while popis gets the same value formatted with
            // two decimals.
            long val3 = register.LongValue;
            double numberdouble3 = Convert.ToDouble(val3);
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", (numberdouble3)) + " ppm";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble3)), 10);

            //CO2
            register.Update(channel, realadresamoduluUI, 0xc9); //%
            // Register 0xC9 is used as a whole number, with no scaling, for the percent display.
            long val4 = register.LongValue;
            double numberdouble4 = Convert.ToDouble(val4);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", (numberdouble4)) + " %";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble4)), 11);

            //time from RTC

            register.Update(channel, realadresamoduluUI, rtcsekundy +1); //seconds
            // The clock registers are BCD: the low nibble holds the units and the next nibble the
            // tens. The register at rtcsekundy + 1 holds seconds in its low byte and minutes in
            // its high byte. For example 0x3459 gives seconds 9 + 5 × 10 = 59 and minutes 4 + 3 ×
            // 10 = 34.
            double cas = ((register.LongValue & 0x000f) + (((register.LongValue & 0x00f0) >> 4) * 10));
            // cassec and casmin are padded to two digits when below 10, so 7 becomes "07".
            if (cas < 10) cassec = "0" + Convert.ToString(cas); else cassec = Convert.ToString(cas);

            cas = (((register.LongValue & 0x0f00) >> 8) + (((register.LongValue & 0xf000) >> 12) * 10));
            if (cas < 10) casmin = "0" + Convert.ToString(cas); else casmin = Convert.ToString(cas);

            // Hours come from the low byte of rtchodiny + 1 and are not padded, so TbTime reads,
            // for example, "8:05:09".
            register.Update(channel, realadresamoduluUI, rtchodiny+1); //minutes and hours
            cas = ((register.LongValue & 0x000f) + (((register.LongValue & 0x00f0) >> 4) * 10));
            TbTime.Text = Convert.ToString(cas) + ":" + casmin + ":" + cassec;
           
            // Day of week comes from the high byte of rtcden + 1, day of month from the low byte
            // of rtcdatum + 1, month from the high byte of rtcmesic + 1 and year from the low byte
            // of rtcrok + 1. Each read uses the field's address plus one.
            register.Update(channel, realadresamoduluUI, rtcden+1); //day of week
            double den = (((register.LongValue & 0x0f00) >> 8) + (((register.LongValue & 0xf000) >> 12) * 10));

            register.Update(channel, realadresamoduluUI, rtcdatum+1); //day of month
            double datum1 = ((register.LongValue & 0x000f) + (((register.LongValue & 0x00f0) >> 4) * 10));

            register.Update(channel, realadresamoduluUI, rtcmesic+1); //month
            double datum2 = (((register.LongValue & 0x0f00) >> 8) + (((register.LongValue & 0xf000) >> 12) * 10));

            register.Update(channel, realadresamoduluUI, rtcrok + 1); //year
            double datum3 = ((register.LongValue & 0x000f) + (((register.LongValue & 0x00f0) >> 4) * 10));
            // Only the values 1 to 7 map to a name; any other value leaves TbDay showing its
            // previous text.
            if (den == 1) { TbDay.Text="Monday"; }
            if (den == 2) { TbDay.Text = "Tuesday"; }
            if (den == 3) { TbDay.Text = "Wednesday"; }
            if (den == 4) { TbDay.Text = "Thursday"; }
            if (den == 5) { TbDay.Text = "Friday"; }
            if (den == 6) { TbDay.Text = "Saturday"; }
            if (den == 7) { TbDay.Text = "Sunday"; }
            // The date is written as day.month. followed by 2000 plus the two-digit year from the
            // BCD byte.
            TbDate.Text = Convert.ToString(datum1.ToString() + "." + datum2.ToString()+ ".") + Convert.ToString(2000 + datum3);
            
            // While the checkbox is ticked, every tick copies the PC clock into the
            // synchronization fields.
            if (ChbSynchronizePCTime.Checked)
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');

                // This second assignment is the one that stays, so the hour ends up without zero
                // padding.
                TbSynchronizeHour.Text = (DateTime.Now.Hour).ToString();
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                // DayOfWeek.ToString gives the English name, such as "Monday", which is what the
                // combo box receives.
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }


            // Register 0xCD packs two 8-bit press counters: DI1 in the low byte and DI2 in the
            // high byte. It is read again before the high byte is taken. Register 0xCE packs the
            // push counter in the low byte and the PIR counter in the high byte.
            register.Update(channel, realadresamoduluUI, 0xcd); //dig.input shortpress and longpress
            LbCountDI1.Text = ((register.LongValue & 0x000ff)).ToString();
            register.Update(channel, realadresamoduluUI, 0xcd); //dig.input shortpress and longpress
            LbCountDI2.Text = ((register.LongValue & 0x0ff00) >> 8).ToString();

            register.Update(channel, realadresamoduluUI, 0xce); 
            LbCountPUSH.Text =((register.LongValue & 0x000ff)).ToString();
            register.Update(channel, realadresamoduluUI, 0xce); 
            LbCountPIR.Text = ((register.LongValue & 0x0ff00) >> 8).ToString();

            // External temperature uses the same signed hundredths conversion as the other
            // temperatures and goes to popis index 12.
            register.Update(channel, realadresamoduluUI, 0xd9); //external temperature            
            long val11 = (short)register.LongValue;
            double numberdouble11 = (Convert.ToDouble(~val11 + 1) / -100);
            TbActualExternalTemp.Text = string.Format("{0:F2}", (numberdouble11)) + "°C";
            popis.Update(channel, realadresamoduluUI, string.Format("{0:F2}", (numberdouble11)), 12);
            }
            finally
            {
                // The lock is released in finally, so a failed read cannot leave it held.
                Monitor.Exit(this);
            }

            // Pending window messages are processed after the lock is released.
            Application.DoEvents();
        }

/// <summary>
/// Fixes the form at one size by making the minimum, maximum and current size equal; only the width
/// gets FormMain.BorderWidth added.
/// </summary>
void ChangeFormSize(int width, int height)
        {
            
            this.MinimumSize = new Size(width+FormMain.BorderWidth , height );
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    
    /// <summary>
    /// Writes 0xffff through the full mask into remote1symbols0, setting all 16 symbol bits;
    /// pictureBox1 writes 0 to clear them.
    /// </summary>
    void pictureBox2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0xffff, (int)remote1symbols0);

        }
        void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0, (int)remote1symbols0);
        }
        /// <summary>
        /// Writes 0x0010 to the statusMSB register, waits one second, then reads the register back
        /// and reports OK only if bit 1024 (0x400) is set. On OK, with the PT1000 box ticked, the
        /// calibration sequence runs next on the same thread.
        /// </summary>
        void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            long maskandval = 0x0010;

            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes attributes;
            // The value read here is overwritten straight away; the call is used to fill
            // attributes, which the write then passes along.
            long valu = mStatus.GetInt64(ValueSelection.Current, out attributes);
            valu = maskandval; //16
            mStatus.SetInt64Value(ValueSelection.New, valu, attributes);
            mDriver.WriteItem(mStatusItem);

            Thread.Sleep(1000);

            // The variable is created again before the read-back, following the create, update,
            // read order used by every read.
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            string valstr = mStatus.GetInt64(ValueSelection.Current, out attributes).ToString();
            // The value goes through a string and back to Int32 before the 0x400 bit test.
            if (((Convert.ToInt32(valstr) & 1024) > 0x00))
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
                if (ChbPt1000.Checked)
                {
                    kalibruj();
                   
                }
            }
            else { TbInitialization.AppendText("Initialization eeprom: Failed!\r\n"); }
            

            
        }
        
            /// <summary>
            /// Drives an external calibrator through Calib and steps the module through calibration
            /// by writing command bits to register 2. The order is: 0 Ω, read stabilized value,
            /// write offset, then 1600 Ω, read, write scale, then 975.6 Ω as a check point.
            /// Together the sleeps hold the calling thread for about 23 seconds.
            /// </summary>
            void kalibruj()
        {
            kalibrator = new Calib();
            // Specifies the text to display in the message box.
            string messageBoxText = "Connect calibrator on clips AI1 - AGND!";
            // Specifies the caption to display in the message box.
            string caption = "Connect calibrator";
            // Specifies the buttons to display in the message box.
            MessageBoxButtons button = MessageBoxButtons.OK;
            // Displays the message box and returns with the user's response.
            DialogResult result = MessageBox.Show(messageBoxText, caption, button);

            TbInitialization.AppendText("Calibrating...test\r\n");
                        

            kalibrator.SET("R", 0);
            Thread.Sleep(3000);
            
            // The read command sets only bit 0x0080 through a one-bit mask. The offset and scale
            // commands that follow replace the whole register with 0x0008 or 0x0040.
            SetMaskValue(0x0080, 0x0080, 2); //read stabilized resistance            
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x0008, 2); //write offset
            
            Thread.Sleep(3000);
            kalibrator.SET("R", 1600);
            Thread.Sleep(3000);

            
            SetMaskValue(0x0080, 0x0080, 2); //read stabilized resistance            
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x0040, 2); //write scale
            Thread.Sleep(3000);
            
            kalibrator.SET("R", 975.6);
            Thread.Sleep(3000);

            // Register 0xD8 is read as a signed 16-bit value at the 975.6 Ω check point.
            CreateAndRegisterVariables(0xd8);
            mDriver.UpdateItem(mStatusItem);
            double valstr = (short)mStatus.GetInt64(ValueSelection.Current, out attributes);
            // Deviation is the distance of the reading from -621 in raw units, and range is the
            // same difference in hundredths. For example a reading of -610 gives 11 pieces and
            // 0.11 °C, which passes the under-30 test.
            double devpieces = Math.Abs(valstr + 621);
            double range = valstr + 621;
            range = range / 100;
            string rangestr = string.Format("{0:F2}", (range));

            if (devpieces < 30) {TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + devpieces + "\tDevi. range: " + rangestr + "°C\t|OK|\r\n"); }
            else {TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + devpieces + "\tDevi. range: " + rangestr + "°C\t|BAD|\r\n");}
          

            

        }

        /// <summary>
        /// Runs only when allowwrite is set, so a tab refresh that changes the combo box does not
        /// write back. The baud rate text maps to codes 10 to 17, and the code is written into the
        /// high byte of register 3 through mask 0xff00. For example 9600 gives 13, written as
        /// 0x0D00. Text that matches no entry leaves br at its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;

                UInt16 valu = (UInt16)(br << 8);
                SetMaskValue(0xff00, valu, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Validates and writes the remote 2 maximum when the box loses focus.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR accepts values above -200.00 and up to 199.99. For example 150 gives
                // true ^ false, which is accepted; -250 gives true ^ true, which is rejected; 250
                // gives false ^ false, which is rejected.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00))
                {

                    Monitor.Enter(this);
                    // The value is stored as hundredths: 12.34 becomes 1234.
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(val, maxremote2);
                    // lastvalue remembers the last accepted text. A rejected or unparsable entry
                    // puts that text back.
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    //Specifies the text to display in the message box.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    // Specifies the caption to display in the message box.
                    string caption = "Only number (-199,99 -> +199,99)";
                    // Specifies the buttons to display in the message box.
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    // Displays the message box and returns with the user's response.
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                //Specifies the text to display in the message box.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                // Specifies the caption to display in the message box.
                string caption = "Only number (-199,99 -> +199,99)";
                // Specifies the buttons to display in the message box.
                MessageBoxButtons button = MessageBoxButtons.OK;
                // Displays the message box and returns with the user's response.
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range check and hundredths scaling as the remote 2 maximum, written to minremote4.
        /// It does not update lastvalue or restore the text box on rejection.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00))
                {
                    Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(val, minremote4);

                    Monitor.Exit(this);
                }
                else
                {
                    //Specifies the text to display in the message box.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    // Specifies the caption to display in the message box.
                    string caption = "Only number (-199,99 -> +199,99)";
                    // Specifies the buttons to display in the message box.
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    // Displays the message box and returns with the user's response.
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                }
            }

            catch (Exception)
            {
                //Specifies the text to display in the message box.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                // Specifies the caption to display in the message box.
                string caption = "Only number (-199,99 -> +199,99)";
                // Specifies the buttons to display in the message box.
                MessageBoxButtons button = MessageBoxButtons.OK;
                // Displays the message box and returns with the user's response.
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
            }
        }

        /// <summary>
        /// Reloads the newly selected tab from the device. The read function is picked by tab name,
        /// and a name with no match reads nothing. allowwrite is cleared for the whole reload, so
        /// change handlers such as the baud rate one do not write the values being loaded.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature") readTPTemperature();
            if (tabControl1.SelectedTab.Name == "TPHumidity") readTPHumidity();
            if (tabControl1.SelectedTab.Name == "TPDigital") readTPDigital();
            if (tabControl1.SelectedTab.Name == "TPSettings") readTPSettings();
            if (tabControl1.SelectedTab.Name == "TPModes") readTPModes();
            if (tabControl1.SelectedTab.Name == "TPSymbolControl") readTPSymbolControl();
            if (tabControl1.SelectedTab.Name == "TPUserPattern") readTPUserPattern();
            if (tabControl1.SelectedTab.Name == "TPRemote0") readTPRemote0();
            if (tabControl1.SelectedTab.Name == "TPRemote1") readTPRemote1();
            if (tabControl1.SelectedTab.Name == "TPRemote2") readTPRemote2();
            if (tabControl1.SelectedTab.Name == "TPRemote3") readTPRemote3();
            if (tabControl1.SelectedTab.Name == "TPRemote4") readTPRemote4();
            if (tabControl1.SelectedTab.Name == "TPCO2") readTPCO2();
            if (tabControl1.SelectedTab.Name == "TPBL") readBacklight();
            if (tabControl1.SelectedTab.Name == "TPTPG") readTPG();
            if (tabControl1.SelectedTab.Name == "TPAI") readTPAI();
            if (tabControl1.SelectedTab.Name == "TPRN") readTPRN();
            allowwrite = true;
        }

        /// <summary>
        /// Loads the symbol registers into the two display controls. Each of the three remote-local
        /// registers is used both as the allow mask of Display_Display and as the symbol value of
        /// Display_Remote, whose own allow mask is set to all 16 bits. The three display registers
        /// then become Display_Display's symbol values.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem); RuntimeValueAttributes attrib;
                Int64 symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow0 = symb;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = symb;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow1 = symb;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = symb;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow2 = symb;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = symb;


                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister0 = symb;
                

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister1 = symb;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister2 = symb;

                // Only the index 1 branch repaints the two controls after loading.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }
            // Index 0 loads the same registers in the same order but does not call Refresh.
            if (tabControl2.SelectedIndex == 0)
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem); RuntimeValueAttributes attrib;
                Int64 symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow0 = symb;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = symb;
                
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow1 = symb;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = symb;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegisterAllow2 = symb;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = symb;
                

                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister0 = symb;


                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister1 = symb;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                symb = mStatus.GetInt64(ValueSelection.Current, out attrib);
                Display_Display.SymbolRegister2 = symb;
            }

        }

        /// <summary>
        /// Writes the three local symbol registers of Display_Display back to the displaysymbols
        /// addresses whenever the control reports a change.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e) //localna zmena symbol registrov 
        {
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }
        /// <summary>
        /// Writes Display_Remote's three symbol registers back to the remotelocalsymbols addresses.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov 
        {
            
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);
            
        }
        /// <summary>
        /// Each remote display control writes its three symbol registers to its own three
        /// addresses; the handlers differ only in control and address set.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e) //remote zmena symbol registrov
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }
     
        void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Opens the register list for this module with false as the last argument; openSettingFile
        /// opens the same form with true.
        /// </summary>
        void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            formregisterlist.Show();
        }
        void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGraph formgraph = new FormGraph();
            formgraph.Show();
        }
        void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Changes the maximum and current size but not MinimumSize, so the form can still shrink
        /// to its earlier minimum.
        /// </summary>
        void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 578);
                 this.Size = new Size(780, 578);
            }            
        void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
         }
        void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            formregisterlist.Show();
        }
        void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the default browser at the address held in column 1 of this channel's row in
            // FormMain.COMCHANNEL.
            Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }
        /// <summary>
        /// Re-reads the settings, then re-runs the tab handler so the current tab reloads with
        /// writes held off.
        /// </summary>
        void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        
        /// <summary>
        /// Expands to the full width and shows the initialization group only when
        /// FormMain.programuser is "service", in which case the height is 590 instead of 465.
        /// </summary>
        void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(760, 465);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(760, 590);
                GbInitialization.Visible = true;
            }
          
        }

        /// <summary>
        /// Shrinks to the narrow 310-wide layout and hides the initialization group.
        /// </summary>
        void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 465);            
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }
     
        /// <summary>
        /// Each relay button passes its relay number, 1 or 2, to SetRelayValue.
        /// </summary>
        void BTRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }
    }
}
