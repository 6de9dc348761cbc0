/*
 * Polls a device module and mirrors its state in the form, and sends user edits back to it.
 * ReadingTimer_Tick reads status, uptime, inputs, relays, temperature, humidity, CO2 and BCD clock
 * registers through Register objects on channel at realadresamoduluUI, updates controls, and
 * passes values on through Popis.Update. Other methods read or write one register at a time: they
 * call CreateAndRegisterVariables with the register and then use the shared mStatus and
 * mStatusItem fields through mDriver, so that call must come first. Tab handlers fill controls
 * with allowwrite cleared so their change events do not write back, and several paths lock on the
 * form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using ESG.Graphs;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        /// <summary>
        /// Reads the serial-port settings register and shows parity and stop bits in the two combo
        /// boxes.
        /// </summary>
        void serialport()
        {


            // The register is bound before UpdateItem, so GetInt64 below returns the device's
            // current value and not a stale one.
            CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes qualityAttributes;
            // qualityAttributes is filled only because GetInt64 needs an out argument; it is not
            // used here.
            Int64 valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

            // Order matters here. A later match overrides an earlier one, so bit 4 (Mark) wins
            // over bit 0 (Even), and neither parity bit set forces "None" whatever was set above.
            if ((valueInt & 1) > 0)
            { Cb_Settings_SerialPort_Parity.Text = "Even"; }
            if ((valueInt & 16) > 0)
            { Cb_Settings_SerialPort_Parity.Text = "Mark"; }
            if ((valueInt & 0x11) == 0)
            { Cb_Settings_SerialPort_Parity.Text = "None"; }

            // Bit 1 picks the stop bits, and the two tests below cover both cases, so the combo
            // box is always set: 0x02 gives "Two", anything without bit 1 gives "One".
            if ((valueInt & 2) > 0)
            { Cb_Settings_SerialPort__StopBits.Text = "Two"; }
            if ((valueInt & 2) == 0)
            { Cb_Settings_SerialPort__StopBits.Text = "One"; }

        }
        /// <summary>
        /// Sorts seven blocks of SCHEDULE in place, at 54, 66, 78, 90, 102, 114 and 126. Each block
        /// holds 12 entries read as six (key, value) pairs. The pairs are ordered by ascending key,
        /// and a value moves together with its key.
        /// </summary>
        void sortprogram() // nastavi programy tak, aby od pondeli v nule byli naraslajicim poradi
        {
            int znacka;
            // znacka is incremented both here and at the end of the body, so it takes 1, 3, 5, 7,
            // 9: five bubble passes. That is enough to fully order six pairs.
            for (znacka = 1; znacka < 11; znacka++)
            {
                // i is also incremented in the body, so it visits 54, 56, ..., 62 and compares
                // keys at i and i+2. The last compare reaches index 64, and its value is at 65.
                for (int i = 54 ; i < 64 ; i++)
                {
                    // Only a strictly greater key causes a swap, so pairs with equal keys keep
                    // their relative order.
                    if (SCHEDULE[i] > SCHEDULE[i+2])
                    {
                        // Both the key and the value of the later pair are saved first, because
                        // the next four assignments overwrite those slots.
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Same pass over the second block, 66 to 77, with the same stepping and swap as the
            // first block.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Third block, 78 to 89.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Fourth block, 90 to 101.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Fifth block, 102 to 113.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Sixth block, 114 to 125.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
            // Seventh and last block, 126 to 137. SCHEDULE must hold at least 138 entries, or the
            // i+3 access at i = 134 throws.
            for (znacka = 1; znacka < 11; znacka++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long hodnota1 = SCHEDULE[i + 2];
                        long hodnota2 = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = hodnota1;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = hodnota2;
                    }
                    i++;
                }
                znacka++;
            }
        }

        /// <summary>
        /// Writes 0x0001 into the statusLSB register. The shared longvalue field is set first and
        /// then used as the value to write.
        /// </summary>
        void iniceprom()
        {
            longvalue = 0x0001;
           
            CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes qualityAttributes;
            // The current value is read only to obtain qualityAttributes; it is replaced on the
            // next line and the same attributes are passed back with the write.
            Int64 valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
            valueInt = longvalue;
            mStatus.SetInt64Value(ValueSelection.WriteValue, valueInt, qualityAttributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Timer callback that refreshes the whole dashboard from the module in one pass. Every
        /// read goes through the same Register object, so each block must use reg.LongValue before
        /// the next reg.Update replaces it.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register reg = new Register(channel, realadresamoduluUI, 1); // inicializujeme podle adres
            Popis popis = new Popis(); 

            // The form itself is the lock object, the same one the Rem2 and Rem4 leave handlers
            // take around their writes.
            System.Threading.Monitor.Enter(this);

            // Register 3 is the module status. Its read result also sets ErrorValue, which drives
            // the connection label below.
            reg.Update(channel, realadresamoduluUI, 0x0003); //cteni statusu modulu
            // init is created with 2 as its third argument and is used here only for bit 0x0100.
            Register init = new Register(channel, realadresamoduluUI, 2);
                if (reg.ErrorValue == 1)
                {
                    toolStripStatusSTATUS.BackColor = Color.Red;
                    toolStripStatusSTATUS.Text = "Disconnected!";
                }
                else
                {
                    toolStripStatusSTATUS.BackColor = Color.Transparent;
                    toolStripStatusSTATUS.Text = "Connected...";
                }

                if ((init.LongValue & 0x0100) == 0x0000) // priznak iniciace eprom
                { PictureInit.Visible = false; }
                else { PictureInit.Visible = true; }

                // The write-lock picture shows when either bit 0x0800 or bit 0x1000 of status
                // register 3 is set, and hides only when both are clear.
                if (((reg.LongValue & 0x0800) == 0) & ((reg.LongValue & 0x1000) == 0)) // priznak konfigurace pro INFO
                { PictureWriteLock.Visible = false; }
                else { PictureWriteLock.Visible = true; }
           
            // Register 1000 is taken as the low 16 bits of the uptime and register 1001 as the
            // high 16 bits. For example 5 and 1 combine as 5 + (1 << 16) = 65541 seconds.
            reg.Update(channel, realadresamoduluUI, 1000); //doba behu v sekundach bez zalohy
                uptime = Convert.ToInt64(reg.LongValue);
            reg.Update(channel, realadresamoduluUI, 1001); //doba behu v sekundach se zalohou
                toolStripStatusUPTIME.Text = (Convert.ToString(uptime + Convert.ToInt64(reg.LongValue << 16)));

            reg.Update(channel, realadresamoduluUI, 9);
                PictureEepromWrite.Text = reg.LongValue.ToString();

            // Register 10 packs the inputs in its low bits: 0x01 DI1, 0x02 DI2, 0x04 the push
            // button. Each state goes both to a button colour and to Popis slots 3 to 5 as "1" or
            // "0".
            reg.Update(channel, realadresamoduluUI, 10); //cteni hodnot PSB (DI1 DI2 PUSH) + externi zaciatek ovladanej doby + poslednu registraciu hodin E02 + SB
                if ((reg.LongValue & 0x01) > 0)
                { BtDI1.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluUI, "1", 3);} // text v excelu
                else { BtDI1.BackColor = Color.Empty; popis.Update(channel, realadresamoduluUI, "0", 3);}

                if ((reg.LongValue & 0x02) > 0)
                { BtDI2.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluUI, "1", 4);}
                else { BtDI2.BackColor = Color.Empty; popis.Update(channel, realadresamoduluUI, "0", 4);}

                if ((reg.LongValue & 0x04) > 0)
                { BtPush.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluUI, "1", 5);}
                else { BtPush.BackColor = Color.Empty; popis.Update(channel, realadresamoduluUI, "0", 5);}
            
            // Register 7 holds the relay states. Bit 0x01 is relay 1, mirrored to Popis slot 0.
            reg.Update(channel, realadresamoduluUI, 7); //cteni relatka 1
                if ((reg.LongValue & 0x01) > 0)
                { BTRelay1.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluUI, "1", 0);}
                else { BTRelay1.BackColor = Color.Empty; popis.Update(channel, realadresamoduluUI, "0", 0);}

            // The latch bits 0x0100, 0x0200 and 0x0400 of register 7 are only painted while tab
            // index 2 is shown.
            if (tabControl1.SelectedIndex == 2)  //podminka pro editaci diody aby nepadala chybova hlaska "access denied"
            {            
                if ((reg.LongValue & 0x0100) > 0)
                { BtLatchDI1.BackColor = Color.LightGreen; }
                else { BtLatchDI1.BackColor = Color.Empty; }

                if ((reg.LongValue & 0x0400) > 0)
                { BtLatchPush.BackColor = Color.LightGreen; }
                else { BtLatchPush.BackColor = Color.Empty; }
            
                if ((reg.LongValue & 0x0200) > 0)                
                { BtLatchDI2.BackColor = Color.LightGreen; }
                else { BtLatchDI2.BackColor = Color.Empty; }
            }

            // Register 7 is read again, and bit 0x02 gives relay 2, mirrored to Popis slot 1.
            reg.Update(channel, realadresamoduluUI, 7); //cteni relatka 2
                if ((reg.LongValue & 0x02) > 0)
                { BtRelay2.BackColor = Color.LightGreen; popis.Update(channel, realadresamoduluUI, "1", 1);}
                else { BtRelay2.BackColor = Color.Empty; popis.Update(channel, realadresamoduluUI, "0", 1);}
            

            reg.Update(channel, realadresamoduluUI, 11); //cteni setpointu pro teplotu
                // The cast to Int16 sign-extends the 16-bit raw value. ~k+1 is -k, and dividing by
                // -100 gives k/100. For example raw 0xFF38 becomes -200, which shows as -2.00°C,
                // and raw 2150 shows as 21.50°C.
                Int64 k = (Int16)(reg.LongValue);              
                double valuetempSetpoint = (Convert.ToDouble(~k+1)) / (-100);
                TbTimeSetTemp.Text = String.Format("{0:F2}", valuetempSetpoint) + "°C";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valuetempSetpoint), 6);

            reg.Update(channel, realadresamoduluUI, 17); //cteni teploty
                // Same signed hundredths decoding as the setpoint above, for the measured
                // temperature. The result goes to Popis slot 7.
                Int64 p = (Int16)(reg.LongValue);              
                double valuetempActual = (Convert.ToDouble(~p+1)) / (-100);         
                TbTimeActualTemp.Text = String.Format("{0:F2}", valuetempActual) + "°C";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valuetempActual), 7);

            reg.Update(channel, realadresamoduluUI, 18); //cteni setpointu pro vlkost
                // Humidity values are taken unsigned, in hundredths of a percent. Raw 4550 shows
                // as 45.50%.
                Int64 u = (reg.LongValue);
                double valuerhSetpoint = Convert.ToDouble(u) / 100;
                TbTimeSetRH.Text = String.Format("{0:F2}", valuerhSetpoint) + "%";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valuerhSetpoint), 8);

            reg.Update(channel, realadresamoduluUI, 19); //cteni vlhkosti
                Int64 z = (reg.LongValue);
                double valuehumActual = Convert.ToDouble(z) / 100;               
                TbTimeActualRH.Text = String.Format("{0:F2}", valuehumActual) + "%";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valuehumActual), 9);

            reg.Update(channel, realadresamoduluUI, 200); //cteni CO2 v ppm
                // CO2 is shown without decimals in the text box, but sent to Popis with two
                // decimals (F2). So 800 is shown as "800 ppm" and passed on as "800.00".
                Int64 s = reg.LongValue; 
                double valueco2Actualppm = Convert.ToDouble(s);
                Tb_CO2_ActualCO2ppm.Text = String.Format("{0:F0}", valueco2Actualppm) + " ppm";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valueco2Actualppm), 10);

            reg.Update(channel, realadresamoduluUI, 201); //cteni CO2 v %
                Int64 n = reg.LongValue;
                double valueco2Actual = Convert.ToDouble(n);
                Tb_CO2_ActualCO2percent.Text = String.Format("{0:F0}", valueco2Actual) + " %";
                popis.Update(channel, realadresamoduluUI, String.Format("{0:F2}", valueco2Actual), 11);

         // DC0 Sekundy
            reg.Update(channel, realadresamoduluUI, rtcsekundy+1);

                // The register holds two BCD bytes. The low byte holds the seconds, tens in bits 4
                // to 7 and units in bits 0 to 3, so 0x3759 gives 59 seconds. The high byte,
                // decoded below from the same read, gives 37 minutes.
                double valuersec = ((reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * 10));

                // Seconds and minutes are zero-padded to two digits; the hour further down is not.
                if (valuersec < 10) cassec = "0" + Convert.ToString(valuersec);
                else
                    cassec = Convert.ToString(valuersec);

            //DC1 Minuty       
                double valuerminute = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * 10);

                if (valuerminute < 10) casmin = "0" + Convert.ToString(valuerminute);
                else
                    casmin = Convert.ToString(valuerminute);

            //DC2 Hodiny
            reg.Update(channel, realadresamoduluUI, rtchodiny+1);

                // Hours are in the low BCD byte of their own register, read from rtchodiny+1.
                double valuerhodina = ((reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * 10));
                TbTime.Text = Convert.ToString(valuerhodina) + ":" + casmin + ":" + cassec;
            
            //DC3 Den v tydnu       
            reg.Update(channel, realadresamoduluUI, rtcden+1);
                // The day of week is in the high BCD byte of the rtcden+1 register. The chain
                // below maps 1 to 7 onto Monday to Sunday, and any other value leaves TbDay
                // unchanged.
                double valuerden = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * 10);

            //DC4 Datum
            reg.Update(channel, realadresamoduluUI, rtcdatum+1);
                // The date is in the low byte and the month in the high byte of its register. The
                // year is a two-digit BCD low byte that is added to 2000 when shown.
                double valuerdatum = ((reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * 10));

            //DC5 Mesic
            reg.Update(channel, realadresamoduluUI, rtcmesic+1);
                double valuermesic = ((reg.LongValue & 0x0F00) >> 8) + (((reg.LongValue & 0xF000) >> 12) * 10);

            //DC6 Rok           
            reg.Update(channel, realadresamoduluUI, rtcrok+1);
                double valuerrok = ((reg.LongValue & 0x000F) + (((reg.LongValue & 0x00F0) >> 4) * 10));

                if (valuerden == 1) //Den v tydnu
                    TbDay.Text = "Monday";
                else if (valuerden == 2)
                    TbDay.Text = "Tuesday";
                else if (valuerden == 3)
                    TbDay.Text = "Wednesday";
                else if (valuerden == 4)
                    TbDay.Text = "Thursday";
                else if (valuerden == 5)
                    TbDay.Text = "Friday";
                else if (valuerden == 6)
                    TbDay.Text = "Saturday";
                else if (valuerden == 7)
                    TbDay.Text = "Sunday";
                TbDate.Text = Convert.ToString(valuerdatum.ToString() + "." + valuermesic.ToString() + ".") + Convert.ToString(2000 + valuerrok);

                // When PC sync is ticked, the sync fields are refilled from the local clock on
                // every tick, so manual edits to them are overwritten while the box stays checked.
                if (ChbSynchronizePCTime.Checked)
                {
                    TbSynchronizeSeconds.Text = System.DateTime.Now.Second.ToString().PadLeft(2, '0');
                    TbSynchronizeMinute.Text = System.DateTime.Now.Minute.ToString().PadLeft(2, '0');
                    TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString().PadLeft(2, '0');

                    TbSynchronizeHour.Text = System.DateTime.Now.Hour.ToString();
                    TbSynchronizeDaynumber.Text = System.DateTime.Now.Day.ToString();
                    TbSynchronizeMonth.Text = System.DateTime.Now.Month.ToString();
                    TbSynchronizeYear.Text = System.DateTime.Now.Year.ToString();
                    // DayOfWeek.ToString() gives the English enum name, for example "Monday", as
                    // the combo box text.
                    CbSynchronizeDay.Text = System.DateTime.Now.DayOfWeek.ToString();
                    }

                // The lock is released before DoEvents, so message handlers run by DoEvents that
                // lock the form on another path do not find it held by this tick.
                System.Threading.Monitor.Exit(this);
                Application.DoEvents(); // update the whole app
        }

        /// <summary>
        /// Locks the form to one size by making the minimum, maximum and current size equal.
        /// FormMain.BorderWidth is added only to the width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height); 
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
          
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Sends remote1symbols0 to SetMaskValue with 0xffff as both first arguments; the
            // handler below differs only in passing 0x0000 as the second.
            SetMaskValue(0xffff, 0xffff, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0000, remote1symbols0);
        }

        /// <summary>
        /// Asks the module to initialise its EEPROM by writing 0x0010 into statusMSB. After waiting
        /// one second it re-reads the same register and logs success only if bit 0x0400 is set.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            
            long modetempPWR = 0x0010;
           
            CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes qualityAttributes;
            Int64 valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
            valueInt = modetempPWR;
            mStatus.SetInt64Value(ValueSelection.WriteValue, valueInt, qualityAttributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);

            // The one-second sleep blocks the UI thread. It gives the module time to set the
            // result flag before the read below.
            System.Threading.Thread.Sleep(1000);
            
            //cteni a logovani init priznaku
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // This read uses NoOrScaling, unlike the None transformation used elsewhere. The value
            // is turned into a string and back to an int before the bit test.
            string Binit = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.NoOrScaling).ToString();

            if ((Convert.ToInt32(Binit) & 0x0400) > 0)
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            else
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
        }        
       
        /// <summary>
        /// Maps the chosen baud rate to a code from 10 (1200) to 17 (115200) and writes it into the
        /// high byte of register 3 through mask 0xff00. For example 9600 gives 13, which is sent as
        /// 0x0D00.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
           // allowwrite is false while a tab is being filled, so setting the combo box text from
           // code does not write it back to the device.
           if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200")
                    { br = 10; }
                if (CbBaudrate.Text == "2400")
                    { br = 11; }
                if (CbBaudrate.Text == "4800")
                    { br = 12; }
                if (CbBaudrate.Text == "9600")
                    { br = 13; }
                if (CbBaudrate.Text == "19200")
                    { br = 14; }
                if (CbBaudrate.Text == "38400")
                    { br = 15; }
                if (CbBaudrate.Text == "57600")
                    { br = 16; }
                if (CbBaudrate.Text == "115200")
                    { br = 17; }
                
            // If the text matched none of the rates, br keeps whatever value it held before and
            // that value is sent.
            UInt16 sel = (UInt16)(br << 8); 

            SetMaskValue(0xff00, sel, 3); CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one test holds, which means -200 < x <=
                // 199.99. For example 150 passes, while -250 (both true) and 250 (both false) are
                // rejected.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    
                    // The value is stored as hundredths: 12.34 is sent as 1234. Convert.ToInt64
                    // rounds to the nearest whole number instead of truncating.
                    long value =  Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(value, maxremote2);
                    // lastvalue holds the last accepted text, and the rejection paths below put it
                    // back into the box.
                    lastvalue = Tb_Rem2_Max.Text;     
                    
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range check and hundredths scaling as the Rem2 maximum, written to minremote4. This
        /// handler neither records nor restores a previous text, so a rejected entry stays in the
        /// box.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(value, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Reloads the controls of the newly selected tab, matched by the tab page's Name. Tabs
        /// with any other name load nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the read* methods set control values, the change handlers that check
            // allowwrite skip their writes. Writing is enabled again at the end.
            allowwrite = false; // pri prechodu mezi zalozkama nepovolim zapis na zarizeni

            if (tabControl1.SelectedTab.Name == "TPTemperature")
            { readTPTemperature(); }
            if (tabControl1.SelectedTab.Name == "TPHumidity")
            { readTPHumidity(); }
            if (tabControl1.SelectedTab.Name == "TPDigital")
            { readTPDigital(); }
            if (tabControl1.SelectedTab.Name == "TPSettings")
            { readTPSettings(); }
            if (tabControl1.SelectedTab.Name == "TPModes")
            { readTPModes(); }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
            { readTPSymbolControl(); }
            if (tabControl1.SelectedTab.Name == "TPUserPattern")
            { readTPUserPattern(); }
            if (tabControl1.SelectedTab.Name == "TPRemote0")
            { readTPRemote0(); }
            if (tabControl1.SelectedTab.Name == "TPRemote1")
            { readTPRemote1(); }
            if (tabControl1.SelectedTab.Name == "TPRemote2")
            { readTPRemote2(); }
            if (tabControl1.SelectedTab.Name == "TPRemote3")
            { readTPRemote3(); }
            if (tabControl1.SelectedTab.Name == "TPRemote4")
            { readTPRemote4(); }
            if (tabControl1.SelectedTab.Name == "TPCO2") 
            { readTPCO2(); }
            if (tabControl1.SelectedTab.Name == "Backlight") 
            { readBacklight(); }
            if (tabControl1.SelectedTab.Name == "TPTPG") 
            { readTPG(); }

            allowwrite = true;
        }

        /// <summary>
        /// Loads the symbol registers into the two display controls when tab 0 or 1 of tabControl2
        /// is selected; other indices do nothing. Only index 1 also repaints both displays.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes qualityAttributes;

                Int64 valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                // Each remotelocalsymbols word becomes the allow mask of Display_Display and also
                // the shown value of Display_Remote. Display_Remote gets a full 0xffff allow mask.
                Display_Display.SymbolRegisterAllow0 = valueInt;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = valueInt;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow1 = valueInt;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = valueInt;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow2 = valueInt;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = valueInt;




                // The displaysymbols0 to 2 words fill Display_Display's shown symbols, limited by
                // the allow masks set above.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister0 = valueInt;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister1 = valueInt;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister2 = valueInt;

                Display_Display.Refresh();
                Display_Remote.Refresh();
            }


            if (tabControl2.SelectedIndex == 0)
            {
                // Same loading sequence as for index 1, but without the Refresh calls.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes qualityAttributes;

                Int64 valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow0 = valueInt;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = valueInt;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow1 = valueInt;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = valueInt;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);

                Display_Display.SymbolRegisterAllow2 = valueInt;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = valueInt;




                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);

                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister0 = valueInt;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister1 = valueInt;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                valueInt = mStatus.GetInt64(ValueSelection.Value, out qualityAttributes, ValueTransformation.None);
                Display_Display.SymbolRegister2 = valueInt;
            }
        }
        /// <summary>
        /// Writes the three symbol words of Display_Display to registers 73, 74 and 75 whenever its
        /// symbols change.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, 73);
            SetValue(Display_Display.SymbolRegister1, 74);
            SetValue(Display_Display.SymbolRegister2, 75);
        }

        /// <summary>
        /// Writes the three symbol words of Display_Remote to registers 70, 71 and 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, 70);
            SetValue(Display_Remote.SymbolRegister1, 71);
            SetValue(Display_Remote.SymbolRegister2, 72);
        }

        /// <summary>
        /// Each remote display writes its three symbol words to its own remoteNsymbols0 to 2
        /// registers. The handlers below follow the same pattern for remotes 1 to 4.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }
      
        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }   
                   
        /// <summary>
        /// Closes the form from its menu.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

  
    }
}
