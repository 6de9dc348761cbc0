/*
 * Polls a controller over the SCADA channel, shows its registers on the form, and writes clock and
 * control values back to it. ReadingTimer_Tick reuses one Register object, calling Update with one
 * address after another and decoding each LongValue as bit flags, packed decimal clock digits, a
 * signed byte or signed hundredths; selected values also go to numbered Popis slots.
 * TimeSynchronize and BtInitialization_Click turn ReadingTimer off while they write through
 * SetMaskValue and sleep, and turn it back on afterwards. Clock words hold one decimal digit in
 * each 4-bit nibble.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio {
    partial class Form_id_F060_fw_0210 {
        /// <summary>
        /// allowwrite is held false only while allowedmodes or setmodes runs, then set to true
        /// whatever it was before.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabControl2.SelectedIndex == 0) {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1) {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Each relay button passes a different single bit (1, 2, 4, 8, 16), so every output has
        /// its own bit position.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e) {
            SetRelayValue(1);
        }

        private void btoutcool_Click(object sender, EventArgs e) {
            SetRelayValue(2);
        }

        private void btoutfan1_Click(object sender, EventArgs e) {
            SetRelayValue(4);
        }

        private void btoutfan2_Click(object sender, EventArgs e) {
            SetRelayValue(8);
        }

        private void btoutfan3_Click(object sender, EventArgs e) {
            SetRelayValue(16);
        }

        /// <summary>
        /// Sends the controller clock as four packed words to registers 48 to 51, using either the
        /// PC clock or the typed fields. Each word is preceded by the same mask call on register 2
        /// and followed by a sleep on the calling thread.
        /// </summary>
        private void TimeSynchronize() {
            // The button and polling stay off until the finally block. Refresh repaints now,
            // because the Sleep calls below block painting.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try {
            if (ChbSynchronizePCTime.Checked) {
                // DayOfWeek.ToString returns the English enum name, so this path always sets den
                // to a number from 1 (Monday) to 7 (Sunday).
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") {
                    den = 7;
                }
                DateTime next = DateTime.Now.AddSeconds(1);
                // The time is taken one second ahead. Each digit gets its own nibble: minute 34
                // and second 57 give 0x3457.
                Int64 cas = next.Minute / 10 << 12 | next.Minute % 10 << 8 | next.Second / 10 << 4 | (next.Second % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);

                // The weekday goes in the high byte and the packed hour in the low byte: Wednesday
                // at 14 h gives 0x0314.
                var den1 = den << 8;
                var den2 = DateTime.Now.Hour / 10 << 4 | DateTime.Now.Hour % 10;
                Int64 denacas = den1 + den2;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)denacas, 49);
                System.Threading.Thread.Sleep(300);

                // Only the two digits after 2000 are stored, tens in the high nibble and ones in
                // the low nibble.
                Int64 rok = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)rok, 51);
                System.Threading.Thread.Sleep(300);

                // Month tens, month ones, day tens and day ones fill the nibbles from high to low.
                Int64 mesiacadatum = DateTime.Now.Month / 10 << 12 | DateTime.Now.Month % 10 << 8 | DateTime.Now.Day / 10 << 4 | DateTime.Now.Day % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)mesiacadatum, 50);
                System.Threading.Thread.Sleep(300);
            }
            else {
                // One is added to the seconds, and TimeSpan carries the overflow: minute 10 and
                // second 59 become 11:00. Convert.ToInt16 throws on text that is not a number or
                // is outside the Int16 range, which the catches below handle.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                Int64 cas = (entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + (entered.Seconds / 10 << 4) + (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 48);
                System.Threading.Thread.Sleep(300);


                // If the combo text matches none of these names, den keeps the value from the
                // previous call (0 before any call).
                if (CbSynchronizeDay.Text == "Monday") {
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday") {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday") {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday") {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday") {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday") {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday") {
                    den = 7;
                }
                var den1 = den << 8;
                var den2 = (Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                cas = den1 + den2;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 49);
                System.Threading.Thread.Sleep(500);

                cas = (Convert.ToInt16(TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(TbSynchronizeMonth.Text) % 10 << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 50);
                System.Threading.Thread.Sleep(500);

                cas = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, (UInt16)cas, 51);
                System.Threading.Thread.Sleep(500);
            }
            } catch (FormatException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } catch (OverflowException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } finally {
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Reads status, outputs, clock, PID output, temperatures, mode and uptime. Each Update
        /// replaces LongValue, so every value must be decoded before the next Update.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e) {

            Register reg60e = new Register(channel, realadresamoduluUC300, 3);
            Register init = new Register(channel, realadresamoduluUC300, 2);
            Popis pop = new Popis();

            // A Register built from address 3 with ErrorValue 1 is shown as the lost connection;
            // the flag bits below still use whatever LongValue it holds.
            if (reg60e.ErrorValue == 1) {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x0100 of register 2 shows the INIT label, and bit 0x8000 of register 3 shows
            // the COMMISSIONING label.
            if ((init.LongValue & 0x0100) == 0) {
                toolStripStatusINIT.Visible = false;
            }
            else {
                toolStripStatusINIT.Visible = true;
            }
            if ((reg60e.LongValue & 0x8000) > 0) {
                toolStripStatusCOMMISSIONING.Visible = true;
            }
            else {
                toolStripStatusCOMMISSIONING.Visible = false;
            }
            // In register 7, bit 0x0100 drives btdi1 and Popis slot 0, and bit 0x0001 drives
            // btoutheat and slot 2.
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0100) > 0) {
                btdi1.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 0);
            }
            else {
                btdi1.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 0);
            }
            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(7));

            if ((reg60e.LongValue & 0x0001) > 0) {
                btoutheat.BackColor = Color.LightGreen;
                pop.Update(channel, realadresamoduluUC300, "1", 2);
            }
            else {
                btoutheat.BackColor = Color.Empty;
                pop.Update(channel, realadresamoduluUC300, "0", 2);
            }


            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(49));
            // Register 49: low byte is packed seconds and high byte is packed minutes, so 0x3457
            // reads as 34 min 57 s.
            Double Sekundy = ((reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10);
            cassec = Sekundy.ToString().PadLeft(2, '0');

            Double Minuty = (((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10);
            casmin = Minuty.ToString().PadLeft(2, '0');

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(50));
            // Register 50: low byte is the packed hour. The hour is shown without padding, so the
            // display reads 9:05:07 while cashod holds "09".
            Double Hodiny = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;
            cashod = Hodiny.ToString().PadLeft(2, '0');
            TbTime.Text = Convert.ToString(Hodiny)
                + ":" + casmin
                + ":" + cassec;

            // The high byte of register 50 is the weekday number, mapped to a name below.
            Double Den = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(51));
            // Register 51 holds the day of month in the low byte and the month in the high byte.
            // Register 52 holds the year minus 2000 in its low byte.
            Double DatumJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            Double Mesiac = ((reg60e.LongValue & 0x0F00) >> 8) + ((reg60e.LongValue & 0xF000) >> 12) * 10;

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(52));
            Double RokJenekoniec = (reg60e.LongValue & 0x000F) + ((reg60e.LongValue & 0x00F0) >> 4) * 10;

            // A weekday outside 1 to 7 leaves TbDay showing its previous text.
            if (Den == 1) {
                TbDay.Text = "Monday";
            }
            else if (Den == 2) {
                TbDay.Text = "Tuesday";
            }
            else if (Den == 3) {
                TbDay.Text = "Wednesday";
            }
            else if (Den == 4) {
                TbDay.Text = "Thursday";
            }
            else if (Den == 5) {
                TbDay.Text = "Friday";
            }
            else if (Den == 6) {
                TbDay.Text = "Saturday";
            }
            else if (Den == 7) {
                TbDay.Text = "Sunday";
            }

            // Shown as day.month.year with no zero padding, for example 3.7.2000 + year byte.
            TbDate.Text = Convert.ToString(DatumJenekoniec.ToString()
                + "." + Mesiac.ToString() + ".") + Convert.ToString((2000 + RokJenekoniec));

            // While PC time is selected, the manual fields follow the PC clock on every tick. The
            // weekday name uses the same English names TimeSynchronize compares against.
            if (ChbSynchronizePCTime.Checked) {
                TbSynchronizeSeconds.Text = DateTime.Now.Second.ToString().PadLeft(2, '0');
                TbSynchronizeMinute.Text = DateTime.Now.Minute.ToString().PadLeft(2, '0');
                TbSynchronizeHour.Text = DateTime.Now.Hour.ToString().PadLeft(2, '0');
                TbSynchronizeDaynumber.Text = DateTime.Now.Day.ToString();
                TbSynchronizeMonth.Text = DateTime.Now.Month.ToString();
                TbSynchronizeYear.Text = DateTime.Now.Year.ToString();
                CbSynchronizeDay.Text = DateTime.Now.DayOfWeek.ToString();
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(8));
            // Only the low byte of register 8 is used, reinterpreted as signed (in an unchecked
            // context): 0x00F6 shows -10%.
            Int64 manualhvac = (Int16)reg60e.LongValue;
            var PIDHeat = manualhvac & 0xFF;
            sbyte Heat3 = (sbyte)PIDHeat;
            TbPIDHeat.Text = Convert.ToString(Heat3) + "%";
            pop.Update(channel, realadresamoduluUC300, Convert.ToString(Heat3), 3);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(21));

            Int64 Integer2 = (Int16)reg60e.LongValue;
            // After the Int16 cast sign-extends the word, ~x + 1 equals -x, and dividing by -100
            // gives x / 100. So 0xFF38 reads as -2.00. Registers 22, 140, 13 and 12 use the same
            // hundredths scaling.
            Double TeplotaApraveleBodu = Convert.ToDouble(((~Integer2) + 1)) / (-100);
            textBox23.Text = string.Format("{0:F2}", TeplotaApraveleBodu) + "°C";
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu), 4);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(22));
            Int64 Integer7 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu8 = Convert.ToDouble(((~Integer7) + 1)) / (-100);
            textBox24.Text = string.Format("{0:F2}", TeplotaApraveleBodu8);
            pop.Update(channel, realadresamoduluUC300, string.Format("{0:F2}", TeplotaApraveleBodu8), 5);

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(140));
            Int64 Integer90 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu90 = Convert.ToDouble(((~Integer90) + 1)) / (-100);
            TbActRH.Text = string.Format("{0:F2}", TeplotaApraveleBodu90) + "%";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(25));
            // The first set bit among 0x01, 0x02 and 0x04 chooses the text. If none is set,
            // textBox42 is left unchanged.
            if ((reg60e.LongValue & 0x01) > 0) {
                textBox42.Text = "Comfort/Day";
            }
            else if ((reg60e.LongValue & 0x02) > 0) {
                textBox42.Text = "Precomfort/Night";
            }
            else if ((reg60e.LongValue & 0x04) > 0) {
                textBox42.Text = "Economy/Depress";
            }

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(13));
            Int64 Integer5 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu5 = Convert.ToDouble(((~Integer5) + 1)) / (-100);
            textBox19.Text = string.Format("{0:F2}", TeplotaApraveleBodu5) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(12));
            Int64 Integer6 = (Int16)reg60e.LongValue;
            Double TeplotaApraveleBodu6 = Convert.ToDouble(((~Integer6) + 1)) / (-100);
            textBox36.Text = string.Format("{0:F2}", TeplotaApraveleBodu6) + "°C";

            reg60e.Update(channel, realadresamoduluUC300, (UInt16)(6));
            PictureEepromWrite.Text = reg60e.LongValue.ToString();
            reg60e.Update(channel, realadresamoduluUC300, 1000);
            var L0 = reg60e.LongValue;
            reg60e.Update(channel, realadresamoduluUC300, 1001);
            // Register 1000 is the low 16 bits and 1001 the high 16 bits: L0 = 0x0010 and L1 =
            // 0x0002 give 131088.
            var L1 = reg60e.LongValue << 16;


            toolStripStatusUPTIME.Text = "Uptime: " + Convert.ToString(L0 + L1);
        }

        /// <summary>
        /// Minimum, maximum and current size are made equal, so the user cannot resize the form.
        /// Only the width gets FormMain.BorderWidth added.
        /// </summary>
        private void ChangeFormSize(int width, int height) {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e) {
            writealltoeeprom();
        }

        /// <summary>
        /// Polling stops so the status check below reads a value from after the 0x0010 write to
        /// register 2. The first AppendText adds nothing.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e) {
            ReadingTimer.Enabled = false;
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            SetMaskValue(0x0010, 0x0010, 2);
            System.Threading.Thread.Sleep(500);
            CreateAndRegisterVariables100(2, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // m100Variables is filled by CreateAndRegisterVariables100 and refreshed through
            // mStatusItem just before this read. Bit 0x400 of the value decides OK or ERROR.
            long maska = m100Variables[0].GetInt64(ValueSelection.Timestamps, out attributes);
            if ((maska & 0x400) > 0) {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");

                // Calibration runs only after readsettings has succeeded and only when the Pt1000
                // box is checked.
                if (ChbPt1000.Checked) {
                    kalibruj();
                }
            }
            else {
                TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
            }

            ReadingTimer.Enabled = true;
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e) {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each click opens a new modeless graph window, so several can be open at once.
            graph_demo.FormGraph g = new graph_demo.FormGraph();
            g.Show();
        }        
    }
}
