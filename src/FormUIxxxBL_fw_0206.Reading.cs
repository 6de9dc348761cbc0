/*
 * Polls a Modbus-connected module and mirrors its registers into WinForms controls, and writes
 * operator edits back to it. Most device access follows one sequence on the shared
 * mStatus/mStatusItem pair: CreateAndRegisterVariables for an address, then mDriver.UpdateItem and
 * GetInt64 to read, or SetInt64Value and mDriver.WriteItem to write. ReadingTimer_Tick refreshes
 * status, uptime, inputs, relays, temperatures, humidity, CO2 and the BCD clock, and passes many
 * of these values on through a Popis object with a slot index. The allowwrite flag is cleared
 * while tabControl1 loads a page, so change handlers such as CbBaudrate_SelectedIndexChanged skip
 * their writes during that load. Monitor locks on the form guard the timer body and the remote
 * min/max writes.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;


#endregion

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// Reads the serial-port settings word from the device and shows its parity and stop-bit
        /// fields. Worked example: 0x12 has 0x10 set and 0x1 clear, so parity shows "Mark", and 0x2
        /// is set, so stop bits show "Two"; 0x00 gives "None" and "One".
        /// </summary>
        private void serialport()
        {
            // Registering the variable comes before UpdateItem so that the refresh and the
            // following GetInt64 act on serialportsettings and not on the address used last.
            this.CreateAndRegisterVariables(serialportsettings);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes myValueAttr;
            Int64 value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);

            // The checks run in this order so that a value with both 0x1 and 0x10 set shows
            // "Mark". "None" is shown when neither parity bit is set.
            if ((value8 & 0x1) > 0)
                Cb_Settings_SerialPort_Parity.Text = "Even";
            if ((value8 & 0x10) > 0)
                Cb_Settings_SerialPort_Parity.Text = "Mark";
            if ((value8 & 0x11) == 0)
                Cb_Settings_SerialPort_Parity.Text = "None";
            // Stop bits depend on bit 0x2 alone, and the two checks cover both of its states, so
            // one of "Two" or "One" is always set.
            if ((value8 & 0x2) > 0)
                Cb_Settings_SerialPort__StopBits.Text = "Two";
            if ((value8 & 0x2) == 0)
                Cb_Settings_SerialPort__StopBits.Text = "One";
        }

        /// <summary>
        /// Sorts seven blocks of SCHEDULE, each twelve entries long, as six (key, companion) pairs
        /// in ascending order of key, with each companion moving along with its key. The blocks are
        /// 0x36–0x41, 0x42–0x4D, 0x4E–0x59, 0x5A–0x65, 0x66–0x71, 0x72–0x7D and 0x7E–0x89.
        /// </summary>
        private void sortprogram()
        {
            // The extra i++ at the end of the body means i takes the values 1, 3, 5, 7 and 9,
            // giving five bubble passes. That is enough to sort six pairs.
            for (int i = 1; i < 11; i ++)
            {
                // The inner index also steps by two because of the value_8++ at the end of the
                // body. It visits 0x36, 0x38, 0x3A, 0x3C and 0x3E, so it compares five adjacent
                // pairs and reads up to SCHEDULE[0x41].
                for (int value_8 = 0x36; value_8 < 0x40; value_8++)
                {
                    // The comparison is strict, so pairs with equal keys are never swapped and
                    // keep their order. Example: keys 5 at 0x36 and 3 at 0x38, with companions A
                    // and B, become 3,B,5,A.
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        // Both values of the later pair are saved before anything is overwritten,
                        // and then the key and companion slots are exchanged separately.
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    // Together with the loop's own increment, this keeps value_8 on the even
                    // offset of each key.
                    value_8++;
                }
                i++;
            }

            // The same five-pass pair sort is applied to the second block, keys at 0x42 through
            // 0x4C.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x42; value_8 < 0x4C; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }

            // The same pair sort is applied to the third block, keys at 0x4E through 0x58.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x4E; value_8 < 0x58; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }

            // The same pair sort is applied to the fourth block, keys at 0x5A through 0x64.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x5A; value_8 < 0x64; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }

            // The same pair sort is applied to the fifth block, keys at 0x66 through 0x70.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x66; value_8 < 0x70; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }

            // The same pair sort is applied to the sixth block, keys at 0x72 through 0x7C.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x72; value_8 < 0x7C; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }

            // The same pair sort is applied to the last block, keys at 0x7E through 0x88, so the
            // highest index written is 0x89.
            for (int i = 1; i < 11; i++)
            {
                for (int value_8 = 0x7E; value_8 < 0x88; value_8++)
                {
                    if (SCHEDULE[value_8] > SCHEDULE[value_8 + 2])
                    {
                        long pom0 = SCHEDULE[value_8 + 2];
                        long pom1 = SCHEDULE[value_8 + 3];
                        SCHEDULE[value_8 + 2] = SCHEDULE[value_8];
                        SCHEDULE[value_8] = pom0;
                        SCHEDULE[value_8 + 3] = SCHEDULE[value_8 + 1];
                        SCHEDULE[value_8 + 1] = pom1;
                    }
                    value_8++;
                }
                i++;
            }
        }

        /// <summary>
        /// Writes the constant 1 to the statusLSB register and also leaves that constant in the
        /// longvalue field.
        /// </summary>
        private void iniceprom()
        {
            longvalue = 0x0001;
            this.CreateAndRegisterVariables(statusLSB);
            RuntimeValueAttributes valueAtt;
            // This read only supplies valueAtt for the SetInt64Value call. The value it returns is
            // replaced on the next line.
            Int64 value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out valueAtt, ValueTransformation.ValueUnscaled);
            value8 = longvalue;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.WriteToChannel, value8, valueAtt, ValueTransformation.ValueUnscaled);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Runs one polling cycle. Each registr.Update call reloads registr.LongValue from the
        /// register number it is given on module realadresamoduluUI, and the decoded values go to
        /// the form controls and to write_value slots 0, 1 and 3 to 11.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register registr = new Register(channel, realadresamoduluUI, 1);
            Popis write_value = new Popis();

            // The lock is held from here to the Monitor.Exit near the end, so the rest of the
            // cycle runs under it.
            System.Threading.Monitor.Enter(this);
            registr.Update(channel, realadresamoduluUI, 3);
            // initRegister has no Update call, so the LongValue tested below is whatever the
            // object holds after being constructed for register 2.
            Register initRegister = new Register(channel, realadresamoduluUI, 2);

            // An ErrorValue of 1 after reading register 3 sets the status strip to red
            // "Disconnected!". Any other value shows "Connected...". Polling continues in both
            // cases.
            if (registr.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 0x100 of register 2 controls the init indicator.
            if ((initRegister.LongValue & 0x100) == 0)
                PictureInit.Visible = false;
            else
                PictureInit.Visible = true;

            // The write-lock picture is shown if either bit 0x800 or bit 0x1000 of register 3 is
            // set, and hidden only when both are clear.
            if ((((registr.LongValue & 0x800) == 0)) & ((registr.LongValue & 0x1000) == 0))
                PictureWriteLock.Visible = false;
            else
                PictureWriteLock.Visible = true;

            // Uptime is a 32-bit count split into two registers: 1000 holds the low word and 1001
            // the high word. Example: low 5 and high 2 give 2·65536+5 = 131077. The uptime field
            // keeps only the low word.
            registr.Update(channel, realadresamoduluUI, 1000);
            uptime = Convert.ToInt64(registr.LongValue);
            registr.Update(channel, realadresamoduluUI, 1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(registr.LongValue << 16));
            registr.Update(channel, realadresamoduluUI, 9);
            PictureEepromWrite.Text = registr.LongValue.ToString();
            // Register 10 holds digital input bits: 0x01 is DI1, 0x02 is DI2 and 0x04 is the push
            // button. Each bit colours its button green and sends "1" or "0" to write_value slots
            // 3, 4 and 5.
            registr.Update(channel, realadresamoduluUI, 10);

            if ((registr.LongValue & 0x01) > 0)
            {
                BtDI1.BackColor = Color.LightGreen;
                write_value.Update(channel, realadresamoduluUI, "1", 3);
            }
            else
            {
                BtDI1.BackColor = Color.Empty;
                write_value.Update(channel, realadresamoduluUI, "0", 3);
            }
            if ((registr.LongValue & 0x02) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;
                write_value.Update(channel, realadresamoduluUI, "1", 4);
            }
            else
            {
                BtDI2.BackColor = Color.Empty;
                write_value.Update(channel, realadresamoduluUI, "0", 4);
            }
            if ((registr.LongValue & 0x04) > 0)
            {
                BtPush.BackColor = Color.LightGreen;
                write_value.Update(channel, realadresamoduluUI, "1", 5);
            }
            else
            {
                BtPush.BackColor = Color.Empty;
                write_value.Update(channel, realadresamoduluUI, "0", 5);
            }
            // Register 7 holds relay and latch bits. Bit 0x01 drives Relay 1 and write_value slot
            // 0.
            registr.Update(channel, realadresamoduluUI, 7);
            if ((registr.LongValue & 0x01) > 0)
            {
                BTRelay1.BackColor = Color.LightGreen;
                write_value.Update(channel, realadresamoduluUI, "1", 0);
            }
            else
            {
                BTRelay1.BackColor = Color.Empty;
                write_value.Update(channel, realadresamoduluUI, "0", 0);
            }

            // The latch bits 0x100 (DI1), 0x200 (DI2) and 0x400 (Push) of register 7 are only
            // shown while tab index 2 is selected. On other tabs those buttons keep their last
            // colour.
            if (tabControl1.SelectedIndex == 2)
            {
                if ((registr.LongValue & 0x100) > 0)
                {
                    BtLatchDI1.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI1.BackColor = Color.Empty;
                }
                if ((registr.LongValue & 0x400) > 0)
                {
                    BtLatchPush.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchPush.BackColor = Color.Empty;
                }
                if ((registr.LongValue & 0x200) > 0)
                {
                    BtLatchDI2.BackColor = Color.LightGreen;
                }
                else
                {
                    BtLatchDI2.BackColor = Color.Empty;
                }
            }

            // Register 7 is read again before bit 0x02 drives Relay 2 and slot 1.
            registr.Update(channel, realadresamoduluUI, 7);
            if ((registr.LongValue & 0x02) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                write_value.Update(channel, realadresamoduluUI, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                write_value.Update(channel, realadresamoduluUI, "0", 1);
            }

            registr.Update(channel, realadresamoduluUI, 11);
            // The cast to Int16 sign-extends the 16-bit register. (~x + 1) is −x, and dividing by
            // −100 gives x/100. Example: raw 0xFF38 → −200 → 200/−100 = −2.00 °C; raw 2150 gives
            // 21.50 °C.
            Int64 int16idx = (Int64)(Int16)registr.LongValue;
            double valuedouble200 = Convert.ToDouble((~int16idx + 1) / -100.00);
            TbTimeSetTemp.Text = string.Format("{0:F2}", valuedouble200) + "°C";
            // The slot receives the same two-decimal text without the unit. Its decimal separator
            // follows the current culture.
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble200), 6);

            // Register 17 is decoded the same way as the set temperature: signed, in hundredths of
            // a degree.
            registr.Update(channel, realadresamoduluUI, 17);
            Int64 int16idx202 = (Int64)(Int16)registr.LongValue;
            double valuedouble202 = Convert.ToDouble((~int16idx202 + 1) / -100.00);
            TbTimeActualTemp.Text = string.Format("{0:F2}", valuedouble202) + "°C";
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble202), 7);
            // Humidity registers 18 and 19 are not sign-extended and are only divided by 100.
            // Example: 4550 becomes "45.50%".
            registr.Update(channel, realadresamoduluUI, 18);
            Int64 int16idx204 = registr.LongValue;
            double valuedouble204 = Convert.ToDouble(int16idx204) / 100.00;
            TbRHSetRH.Text = string.Format("{0:F2}", valuedouble204) + "%";
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble204), 8);
            registr.Update(channel, realadresamoduluUI, 19);
            Int64 int16idx206 = registr.LongValue;
            double valuedouble206 = Convert.ToDouble(int16idx206) / 100.00;
            TbRHActualRH.Text = string.Format("{0:F2}", valuedouble206) + "%";
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble206), 9);

            // CO2 registers 200 and 201 are shown as whole numbers, while slots 10 and 11 get two
            // decimals. Example: 812 shows "812 ppm" and sends "812.00".
            registr.Update(channel, realadresamoduluUI, 200);
            Int64 int16idx208 = registr.LongValue;
            double valuedouble208 = Convert.ToDouble(int16idx208);
            Tb_CO2_ActualCO2ppm.Text = string.Format("{0:F0}", valuedouble208) + " ppm";
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble208), 10);
            registr.Update(channel, realadresamoduluUI, 201);
            Int64 int16idx210 = registr.LongValue;
            double valuedouble210 = Convert.ToDouble(int16idx210);
            Tb_CO2_ActualCO2percent.Text = string.Format("{0:F0}", valuedouble210) + " %";
            write_value.Update(channel, realadresamoduluUI, string.Format("{0:F2}", valuedouble210), 11);

            // Clock registers are BCD: a low nibble for units and the next nibble for tens.
            // Seconds come from the low byte and minutes from the high byte of the same register.
            // Example: 0x4523 gives 23 s and 45 min.
            registr.Update(channel, realadresamoduluUI, rtcsekundy + 1);
            double sekundy = (registr.LongValue & 0xF) + ((registr.LongValue & 0xF0) >> 4) * 10;

            // Seconds and minutes under 10 get a leading zero so the time reads as HH:MM:SS. Hours
            // are not padded.
            if (sekundy < 10)
            {
                cassec = "0" + Convert.ToString(sekundy);
            }
            else
            {
                cassec = Convert.ToString(sekundy);
            }

            double minuty = (((registr.LongValue & 0xF00) >> 8)) + ((registr.LongValue & 0xF000) >> 12) * 10;

            if (minuty < 10)
            {
                casmin = "0" + Convert.ToString(minuty);
            }
            else
            {
                casmin = Convert.ToString(minuty);
            }

            registr.Update(channel, realadresamoduluUI, rtchodiny + 1);
            double hodiny = (registr.LongValue & 0xF) + ((registr.LongValue & 0xF0) >> 4) * 10;

            TbTime.Text = Convert.ToString(hodiny) + ":" + casmin + ":" + cassec;

            // The day of week comes from the high byte of its register, the date number from a low
            // byte, the month from a high byte and the year from a low byte. Each is decoded as
            // two BCD digits.
            registr.Update(channel, realadresamoduluUI, rtcden + 1);
            double den = (((registr.LongValue & 0xF00) >> 8)) + ((registr.LongValue & 0xF000) >> 12) * 10;
            registr.Update(channel, realadresamoduluUI, rtcdatum + 1);
            double cislo = (registr.LongValue & 0xF) + ((registr.LongValue & 0xF0) >> 4) * 10;
            registr.Update(channel, realadresamoduluUI, rtcmesic + 1);
            double mesic = (((registr.LongValue & 0xF00) >> 8)) + ((registr.LongValue & 0xF000) >> 12) * 10;
            registr.Update(channel, realadresamoduluUI, rtcrok + 1);
            double rok = (registr.LongValue & 0xF) + ((registr.LongValue & 0xF0) >> 4) * 10;

            // Values 1 to 7 map to Monday through Sunday. Any other value leaves TbDay showing its
            // previous text.
            if (den == 1)
                TbDay.Text = "Monday";
            else if (den == 2)
                TbDay.Text = "Tuesday";
            else if (den == 3)
                TbDay.Text = "Wednesday";
            else if (den == 4)
                TbDay.Text = "Thursday";
            else if (den == 5)
                TbDay.Text = "Friday";
            else if (den == 6)
                TbDay.Text = "Saturday";
            else if (den == 7)
                TbDay.Text = "Sunday";

            // The date is shown as day.month.year, with the two BCD year digits added to 2000.
            TbDate.Text = Convert.ToString(cislo.ToString() + "." + mesic.ToString() + ".") + Convert.ToString(2000 + rok);
            // While the box is checked, the synchronize fields follow the PC clock on every tick.
            // Each DateTime.Now call reads the clock separately. CbSynchronizeDay gets the English
            // DayOfWeek name, for example "Monday".
            if (ChbSynchronizePCTime.Checked == true) 
            {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                // This second assignment replaces the padded hour with the unpadded one.
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString();
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }
            
            System.Threading.Monitor.Exit(this);
            // DoEvents runs after the lock is released, so handlers it dispatches can take the
            // same lock.
            Application.DoEvents();
        }



        /// <summary>
        /// Fixes the window at one size by making minimum, maximum and current size the same. The
        /// width gains FormMain.BorderWidth, so 400 with a border of 16 gives 416, while the height
        /// is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Both picture boxes call SetMaskValue on remote1symbols0 with mask 0xffff. This one
            // passes 0xffff as the value, and pictureBox1_Click passes 0x0000.
            SetMaskValue(0xffff, 0xffff, remote1symbols0);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xffff, 0x0000, remote1symbols0);
        }

        /// <summary>
        /// Writes 0x0010 to the statusMSB register, waits, reads the same register back and reports
        /// OK if bit 0x0400 is set.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            long value10 = 0x0010;
            this.CreateAndRegisterVariables(statusMSB);
            RuntimeValueAttributes valueAtt;
            Int64 value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out valueAtt, ValueTransformation.ValueUnscaled);
            value8 = value10;
            ((CommunicationVariable)mStatus).SetInt64Value(ValueSelection.WriteToChannel, value8, valueAtt, ValueTransformation.ValueUnscaled);
            mDriver.WriteItem(mStatusItem);
            // Sleep blocks the UI thread for one second, so the form does not respond until the
            // result is reported.
            System.Threading.Thread.Sleep(1000);
            this.CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            // Unlike the other reads, this one asks for the scaled value. It is turned into a
            // string and back into an Int32 before the bit test.
            String value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out valueAtt, ValueTransformation.ValueScaled).ToString();
            if ((Convert.ToInt32(value) & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        /// <summary>
        /// Ignored while allowwrite is false, so tab loading does not write. Each listed rate maps
        /// to a code from 0x0A to 0x11, which is placed in the high byte and written to register 3
        /// under mask 0xff00. Example: 9600 → 0x0D → 0x0D00.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200")
                { br = 0x000a; };
                if (CbBaudrate.Text == "2400")
                { br = 0x000b; };
                if (CbBaudrate.Text == "4800")
                { br = 0x000c; };
                if (CbBaudrate.Text == "9600")
                { br = 0x000d; };
                if (CbBaudrate.Text == "19200")
                { br = 0x000e; };
                if (CbBaudrate.Text == "38400")
                { br = 0x000f; };
                if (CbBaudrate.Text == "57600")
                { br = 0x0010; };
                if (CbBaudrate.Text == "115200")
                { br = 0x0011; };
                // If the text matches none of the rates, br keeps its previous value, and that
                // value is written again.
                UInt16 valueRS485baudrate = (UInt16)(br << 8);
                SetMaskValue(0xff00, valueRS485baudrate, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is at most 199.99 and not at most −200.00,
                // so the accepted range is −200.00 < v ≤ 199.99. Both −200.00 and 200.00 are
                // rejected. Parsing follows the current culture.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // Scaling by 100 stores hundredths. Example: 21.5 becomes 2150.
                    // Convert.ToInt64 rounds any leftover fraction to the nearest whole number.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(value, maxremote2);
                    // lastvalue records the accepted text and is restored into the box whenever a
                    // later entry is rejected.
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else 
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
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
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
            
        }

        /// <summary>
        /// Uses the same range test and scaling as the Remote 2 maximum, but writes to minremote4.
        /// On rejection it only shows the message: the box keeps the rejected text, and lastvalue
        /// is not updated.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00))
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
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Clearing allowwrite before the page's read routine runs makes the change handlers skip
        /// their writes while controls are filled. The flag is set back after the load.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            // Pages are matched by Name, so at most one read routine runs. A page whose name is
            // not listed loads nothing.
            if (tabControl1.SelectedTab.Name == "TPTemperature")
            {
                readTPTemperature();
            }
            
            if (tabControl1.SelectedTab.Name == "TPHumidity")
            {
                readTPHumidity();
            }

            if (tabControl1.SelectedTab.Name == "TPDigital")
            {
                readTPDigital();
            }
            if (tabControl1.SelectedTab.Name == "TPSettings")
            {
                readTPSettings();
            }
            if (tabControl1.SelectedTab.Name == "TPModes")
            {
                readTPModes();
            }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
            {
                readTPSymbolControl();
            }
            if (tabControl1.SelectedTab.Name == "TPUserPattern")
            {
                readTPUserPattern();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote0")
            {
                readTPRemote0();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote1")
            {
                readTPRemote1();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote2")
            {
                readTPRemote2();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote3")
            {
                readTPRemote3();
            }
            if (tabControl1.SelectedTab.Name == "TPRemote4")
            {
                readTPRemote4();
            }
            if (tabControl1.SelectedTab.Name == "TPCO2")
            {
                readTPCO2();
            }
            if (tabControl1.SelectedTab.Name == "Backlight")
            {
                readBacklight();
            }
            if (tabControl1.SelectedTab.Name == "TPTPG")
            {
                readTPG();
            }
                
            allowwrite = true;
        }

        /// <summary>
        /// For sub-tab 0 or 1, loads six registers. remotelocalsymbols0–2 become Display_Display's
        /// allow masks and Display_Remote's symbol values, with Display_Remote's allow masks set to
        /// 0xffff. displaysymbols0–2 become Display_Display's symbol values.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                this.CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);

                RuntimeValueAttributes myValueAttr;
                Int64 value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);

                Display_Display.SymbolRegisterAllow0 = value8;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = value8;

                this.CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegisterAllow1 = value8;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = value8;
                this.CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegisterAllow2 = value8;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = value8;

                this.CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister0 = value8;
                this.CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister1 = value8;
                this.CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister2 = value8;

                // Only the index 1 branch forces both displays to repaint. The index 0 branch sets
                // the same properties without calling Refresh.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }

            if (tabControl2.SelectedIndex == 0)
            {
                this.CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes myValueAttr;
                Int64 value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegisterAllow0 = value8;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = value8;

                this.CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegisterAllow1 = value8;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = value8;
                this.CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegisterAllow2 = value8;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = value8;

                this.CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister0 = value8;
                this.CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister1 = value8;
                this.CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                value8 = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ValueReadFromChannel, out myValueAttr, ValueTransformation.ValueUnscaled);
                Display_Display.SymbolRegister2 = value8;
            }
        }

        /// <summary>
        /// Writes Display_Display's three symbol registers to addresses 73, 74 and 75, in that
        /// order.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, 73);
            SetValue(Display_Display.SymbolRegister1, 74);
            SetValue(Display_Display.SymbolRegister2, 75);
        }

        /// <summary>
        /// Writes Display_Remote's three symbol registers to addresses 70, 71 and 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, 70);
            SetValue(Display_Remote.SymbolRegister1, 71);
            SetValue(Display_Remote.SymbolRegister2, 72);
        }

        /// <summary>
        /// Each remote display handler writes its three symbol registers to that remote's own
        /// address fields, in order 0, 1, 2.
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
        /// Closing from the menu runs the form's normal close sequence.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
