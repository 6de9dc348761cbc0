/*
 * Writes the device's clock, Modbus address and serial settings, each through SetMaskValue with a
 * mask, a value and a register number. Clock data goes to registers 48 to 51 as packed decimal
 * digits, taken from the PC clock or from the text boxes. Every clock write is preceded by
 * SetMaskValue(1, 1, 2) and followed by a pause. The address and baud code share register 3, in
 * its low and high byte. Parity and stop bits share register 4, and those handlers write only
 * while allowwrite is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC020 : Form
    {
        //Timeset
        private void TimeSynchronize()
        {
            // The button and ReadingTimer are switched off so that no second sync or periodic read
            // runs during the writes. Refresh repaints first, because the Thread.Sleep calls below
            // block the UI thread.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();

            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // den maps the enum name to 1 for Monday through 7 for Sunday. Enum names do not
                // depend on culture, so these comparisons hold under any UI language.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;

                // Minute and second go out as packed decimal digits, minute in the high byte and
                // second in the low byte, taken one second ahead. Example: 12:34:56 gives 0x3457.
                DateTime next = DateTime.Now.AddSeconds(1);
                long value = (((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + ((next.Second % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 48);
                Thread.Sleep(300);

                // Register 49 holds the day number in the high byte and the hour as two packed
                // digits in the low byte. Example: Wednesday at 14 h gives (3 << 8) + 0x14 =
                // 0x0314.
                value = ((den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 49);
                Thread.Sleep(300);

                // The year comes from the PC clock too. It is stored as two digits past 2000, so
                // 2024 gives 0x24.
                value = ((((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(300);

                // Register 50 holds the month in the high byte and the day of the month in the low
                // byte. Example: 25 December gives 0x1225.
                value = ((((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8)) + ((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(300);
            }
            else
            {
                // Adding one second inside the TimeSpan lets it carry into the minute. Example: 12
                // min 59 s becomes 13:00, so 0x1300 is sent. Unparsable or empty text throws
                // FormatException, and values outside Int16 throw OverflowException; both are
                // caught below.
                TimeSpan typed = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long value = ((((typed.Minutes / 10) << 12) + ((typed.Minutes % 10) << 8) + ((typed.Seconds / 10) << 4) + ((typed.Seconds % 10))));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 48);
                Thread.Sleep(300);

                // If the text matches none of the names, den keeps the value it already had.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;

                // The hour comes straight from the text box with no range check. It is packed the
                // same way as in the PC branch.
                value = ((den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 49);
                Thread.Sleep(500);

                value = ((((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8)) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(500);

                // A typed year of 2031 gives 0x31. In this branch register 50 is written before
                // 51, the reverse of the PC branch.
                value = ((((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(500);
            }

            }
            catch (FormatException)
            {
                // Writes that finished before the exception stay in place, and the rest are
                // skipped.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            // This runs on success and on every exception, so the button and periodic reading
            // always come back.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }
        //End of Timeset

        //Writing a new address within the Modbus network
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)  //Using combobox
        {
            try
            {
                // Only addresses 1 to 255 are accepted. Anything out of range or unparsable puts
                // back lastvalue, the last accepted address.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Mask 0xff writes only the low byte of register 3, so the baud code in the
                    // high byte is left as it is.
                    SetMaskValue(0xff, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        //Writing Parity
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Parity uses register 4 under mask 17, which is bit 0 and bit 4. Even sets bit 0
                // and Odd sets bit 4. None clears both bits.
                if (CbSerialPortSettingsParity.Text == "None") SetMaskValue(17, 0, 4);
                // Only exact item texts match. Any other text writes nothing.
                if (CbSerialPortSettingsParity.Text == "Even") SetMaskValue(17, 1, 4);
                if (CbSerialPortSettingsParity.Text == "Odd") SetMaskValue(17, 16, 4);
            }
        }

        //Writing Stop bits
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Stop bits use bit 1 of register 4 through mask 2: One clears it and Two sets it.
                // The parity bits are left untouched.
                if (CbSerialPortSettingsStopBits.Text == "One") SetMaskValue(2, 0, 4);
                if (CbSerialPortSettingsStopBits.Text == "Two") SetMaskValue(2, 2, 4);
            }
        }

        //Writing Baudrate
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The baud rates map to codes 10 to 17. If the text matches no rate, br keeps its
                // previous code, and that code is written again.
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;

                // The code goes into the high byte under mask 0xff00, so the address byte stays as
                // it is. Example: 9600 gives 13 << 8 = 0x0D00.
                ushort baudrate = (ushort)(br << 8);
                SetMaskValue(0xff00, baudrate, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        //End of writing Modbus network settings

        //Writing a new address within the Modbus network
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter applies the same check and write as choosing an item from the list.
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
                        ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, newaddress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box runs the same check, so a typed address is written or reverted when
        /// focus moves away.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newaddress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, maximum and current size to the same value fixes the window
            // size. The width adds FormMain.BorderWidth; the height is used as given.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = MinimumSize;
            this.Size = MinimumSize;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
