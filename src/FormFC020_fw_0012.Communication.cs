/*
 * Turns clock values, a bus address and serial-port choices from the form into masked writes, each
 * given to SetMaskValue as a bit mask, a value and a target number. Time synchronisation packs BCD
 * fields from the PC clock or from typed fields into targets 48 to 51. Before each of those writes
 * it sets bit 0 of target 2, and after each it pauses. The address handlers fill the low byte of
 * target 3 and the baud-rate handler its high byte. Parity and stop bits share target 4 on
 * separate bits and are written only while allowwrite is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC020_fw_0012 : System.Windows.Forms.Form
    {
        private void TimeSynchronize()
        {
            // The button and the reading timer stay disabled while the whole sequence of writes
            // runs, and both are re-enabled at the end, also when an exception is thrown
            // partway.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            // The checkbox picks the source: the PC clock, or the typed fields of the else branch.
            // Both branches fill the same four targets, 48 to 51.
            if (ChbSynchronizePCTime.Checked)
            {
                // Days of the week are coded 1 for Monday up to 7 for Sunday.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;
                // Minute and second are packed as BCD nibbles, minute tens in bits 12-15 down to
                // second units in bits 0-3. The time is taken one second ahead, so 14:37:25 packs
                // to 0x3726.
                DateTime next = DateTime.Now.AddSeconds(1);
                long write_cas = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Every data write in this method is preceded by this same write, which sets bit 0
                // of target 2.
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue((int)0xFFFF, write_cas, 48);
                // Each write is followed by a pause that blocks the UI thread, 300 ms here and 500
                // ms in the typed branch.
                System.Threading.Thread.Sleep(300);
                // The day code goes in the high byte and the BCD hour in the low byte, so
                // Wednesday at 09 gives (3 << 8) + 0x09 = 0x0309.
                write_cas = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 49);
                System.Threading.Thread.Sleep(300);
                // The year is taken from the PC clock and is stored as two BCD digits of the
                // year minus 2000, so 2024 gives 0x24.
                write_cas = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 51);
                System.Threading.Thread.Sleep(300);
                // Month tens go in bits 12-15 and units in bits 8-11, with the day of the month in
                // the low byte, so 5 March gives 0x0305.
                write_cas = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 50);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // The typed seconds get one added, and TimeSpan normalises the result, so 37
                // minutes 59 seconds becomes 38:00 and is written as 0x3800. Text that is not a
                // number, or is out of Int16 range, throws here or further down, and any writes
                // already made are not undone.
                TimeSpan typed = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long write_cas = ((typed.Minutes / 10) << 12) + ((typed.Minutes % 10) << 8) + ((typed.Seconds / 10) << 4) + (typed.Seconds % 10);
                SetMaskValue(0x0001, 0x0001,2);
                SetMaskValue((int)0xFFFF, write_cas, 48);
                System.Threading.Thread.Sleep(300);
                // If the combo text matches none of these names, den keeps whatever value it
                // already had.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;
                // Same layout as the PC branch: the day code in the high byte and the typed hour
                // as BCD below it.
                write_cas = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 49);
                System.Threading.Thread.Sleep(500);
                write_cas = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 50);
                System.Threading.Thread.Sleep(500);
                write_cas = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xFFFF, write_cas, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for text that is not a number.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws OverflowException for numbers outside -32768 to 32767.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Commits a new address when the selection changes; the KeyDown handler does the same on
        /// Return and the Leave handler on focus loss. lastvalue holds the last text that was
        /// accepted and written.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                // The address is accepted only in the range 1-255. Text that is not a number
                // throws, which restores the last accepted value.
                if((Convert.ToInt16(CbNewAddress.Text)>255)||(Convert.ToInt16(CbNewAddress.Text)<=0))
                {
                    // Out-of-range input such as "300" or "-5" is put back to lastvalue without
                    // writing anything.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort write_cas = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    // Mask 0xFF fills only the low byte of target 3, the byte whose high half the
                    // baud-rate handler writes. For example, "12" is written as 0x000C.
                    SetMaskValue(0xFF, write_cas, 3);
                    lastvalue = CbNewAddress.Text;

                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
                return;
            }

        }            

        /// <summary>
        /// None clears both bits of mask 0x11, Even sets bit 0 and Odd sets bit 4; any other text
        /// writes nothing.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(0x11, 0x0, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(0x11, 0x01, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(0x11, 0x10, 4);
                }
            }
        }

        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    // Stop bits use bit 1 of target 4, apart from the parity bits 0 and 4 in the
                    // same target.
                    SetMaskValue(0x2, 0x0, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(0x2, 0x2, 4);
                }
            }

        }

        /// <summary>
        /// Each baud rate maps to a code from 0x0A for 1200 up to 0x11 for 115200. If the text
        /// matches none, br keeps its previous code, and that code is written again.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0A;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0B;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0C;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0D;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0E;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 0x0F;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 0x10;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 0x11;
                }
                // The code is moved into the high byte, so 9600 (0x0D) is written as 0x0D00 under
                // mask 0xFF00, which leaves the address byte out of the mask.
                ushort cislo = (ushort)(((br) << 8));
                SetMaskValue(0xFF00, cislo, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Same range check and write as the selection handler, run only when Return is pressed.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort write_cas = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, write_cas, 3);
                        lastvalue = CbNewAddress.Text;

                    }
                }
                catch (Exception)
                {

                    CbNewAddress.Text = lastvalue;
                    return;
                }
            }
        }

        /// <summary>
        /// Same check and write when focus leaves the box, so an address that was typed but not
        /// confirmed is still committed or put back.
        /// </summary>
        private void CbNewAddress_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort write_cas = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, write_cas, 3);
                    lastvalue = CbNewAddress.Text;

                }
            }
            catch (Exception)
            {

                CbNewAddress.Text = lastvalue;
                return;
            }
        }

        void ChangeFormSize(int width, int height)
        {
            // Minimum, maximum and current size are set equal, which fixes the window at this
            // size. Only the width gets FormMain.BorderWidth added; the height is used as given.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finaliser path, and only if it was created.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
