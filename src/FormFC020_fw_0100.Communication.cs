/*
 * Writes device settings and the device clock through SetMaskValue, which each call here gives a
 * bit mask, a value and a register number. TimeSynchronize packs time and date fields as packed
 * decimal digits into registers 48 to 51, taken from the PC clock or from typed fields. Before
 * each field it writes bit 0 of register 2, the write marked cfg unlock, and it pauses between
 * fields. The other handlers check control text and write the serial address and baud rate
 * (register 3), parity and stop bits (register 4) and slave settings (register 28). The fields
 * den, br, lastvalue and allowwrite carry state between these handlers.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio {
    public partial class FormFC020_fw_0100 : Form {

        #region Public methods

        /// <summary>
        /// Synchronizace casu
        /// </summary>
        private void TimeSynchronize() {
            // The button and the reading timer are turned off so no periodic reading interleaves
            // with the write sequence; they are turned back on at the end, also when a step
            // throws.
            BtSynchronize.Enabled = false;
            // Refresh repaints the form at once, so the disabled button shows before the handler
            // blocks in the Thread.Sleep calls below.
            ReadingTimer.Enabled = false;
            this.Refresh();

            try {
            // synchronizacni cast
            if (ChbSynchronizePCTime.Checked == true) {

                #region Synchronize PC Time
                // nacteni aktualniho dne bez diakritiky (anglictina)
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") {
                    // Days map Monday to 1 through Sunday to 7, unlike the DayOfWeek enum, where
                    // Sunday is 0. den is a field, and the hour register below reads it.
                    den = 1;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") {
                    den = 2;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") {
                    den = 3;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Thursday") {
                    den = 4;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Friday") {
                    den = 5;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Saturday") {
                    den = 6;
                }
                if (DateTime.Now.DayOfWeek.ToString() == "Sunday") {
                    den = 7;
                }

                DateTime ahead = DateTime.Now.AddSeconds(1);
                // The seconds carry into the minute: at 12:34:59 the value ahead is 12:35:00,
                // which packs as 0x3500.
                long kom = 0x1000 * (ahead.Minute / 10);
                kom += 0x100 * (ahead.Minute % 10);
                kom += 0x10 * (ahead.Second / 10);
                // The time is taken one second ahead before packing, so 12:34:56 packs as 0x3457;
                // the device-time branch does the same.
                kom += (ahead.Second % 10);
                // Each field write is preceded by its own cfg unlock write to bit 0 of register 2,
                // and this pair is repeated for every register.
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                // Mask 0xFFFF replaces the whole of register 48 with the packed minutes and
                // seconds.
                SetMaskValue(0xFFFF, kom, 48);

                // Sleep holds the UI thread for 300 ms between register writes. The form stays
                // frozen during the whole sequence of about 1.2 s.
                Thread.Sleep(300);

                // Register 49 holds the day number in bits 8 to 11 and the packed hour in the low
                // byte. For Wednesday at 14 h this gives 0x300 + 0x14 = 0x314.
                kom = (den * 0x100);
                kom += 0x10 * (DateTime.Now.Hour / 10);
                kom += (DateTime.Now.Hour % 10);
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, kom, 49);

                Thread.Sleep(300);

                // Only the last two digits of the year are sent, as packed decimal; 2024 gives
                // 0x24. The year comes from the PC clock like the other fields.
                kom = 0x10 * ((DateTime.Now.Year - 2000) / 10);
                kom += ((DateTime.Now.Year - 2000) % 10);
                // In this branch register 51 (year) is written before register 50 (month and day).
                // The typed-time branch writes them in the opposite order.
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, kom, 51);

                Thread.Sleep(300);

                // Register 50 holds the packed month in the high byte and the packed day in the
                // low byte, so 25 December becomes 0x1225.
                kom = 0x1000 * (DateTime.Now.Month / 10);
                kom += 0x100 * (DateTime.Now.Month % 10);
                kom += 0x10 * (DateTime.Now.Day / 10);
                kom += (DateTime.Now.Day % 10);
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, kom, 50);

                Thread.Sleep(300);
                #endregion

            } else {
                #region Synchronize device Time

                // The typed fields are packed the same way as the PC time; text that is not a
                // number throws before the later registers are written and is caught below.
                TimeSpan typed = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second. Typed 10:59 becomes 11 minutes 0 seconds
                // and packs as 0x1100, and 59:59 rolls into an hour, leaving Minutes 0. A typed
                // minute such as 75 also reduces to 15.
                long tmp = 0x1000 * (typed.Minutes / 10);
                tmp += 0x100 * (typed.Minutes % 10);
                tmp += 0x10 * (typed.Seconds / 10);
                tmp += typed.Seconds % 10;
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, tmp, 48);

                Thread.Sleep(300);

                // prevod z anglictin na cesky
                if (CbSynchronizeDay.Text == "Monday") {
                    // Day text that matches none of these names leaves den as set by the previous
                    // call, for example by an earlier PC-time sync.
                    den = 1;
                }
                if (CbSynchronizeDay.Text == "Tuesday") {
                    den = 2;
                }
                if (CbSynchronizeDay.Text == "Wednesday") {
                    den = 3;
                }
                if (CbSynchronizeDay.Text == "Thursday") {
                    den = 4;
                }
                if (CbSynchronizeDay.Text == "Friday") {
                    den = 5;
                }
                if (CbSynchronizeDay.Text == "Saturday") {
                    den = 6;
                }
                if (CbSynchronizeDay.Text == "Sunday") {
                    den = 7;
                }

                tmp = den * 0x100;
                // The hour text is parsed twice and is not range-checked, so typed 25 packs as
                // 0x25. With Tuesday selected it gives 0x225.
                tmp += 0x10 * (Convert.ToInt16(TbSynchronizeHour.Text) / 10);
                tmp += Convert.ToInt16(TbSynchronizeHour.Text) % 10;
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, tmp, 49);

                // This branch waits 500 ms between writes, longer than the 300 ms of the PC-time
                // branch.
                Thread.Sleep(500);

                // Typed month 3 and day 7 pack as 0x0307. Neither value is checked against a
                // calendar.
                tmp = 0x1000 * (Convert.ToInt16(TbSynchronizeMonth.Text) / 10);
                tmp += 0x100 * (Convert.ToInt16(TbSynchronizeMonth.Text) % 10);
                tmp += 0x10 * (Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10);
                tmp += (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, tmp, 50);

                Thread.Sleep(500);

                // A typed year 2031 packs as 0x31 in the low byte of register 51.
                tmp = 0x10 * ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10);
                tmp += ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2); //cfg unlock
                SetMaskValue(0xFFFF, tmp, 51);

                Thread.Sleep(500);
            }
            #endregion

            } catch (FormatException) {
                // FormatException comes from text that is not a number, and OverflowException from
                // text outside the Int16 range, such as 40000. Registers written before the
                // failing field keep their new values.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } catch (OverflowException) {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            } finally {
            // The finally block runs after success or any caught or uncaught exception, so
            // periodic reading always resumes.
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// event: zmenena adresa RS485 v poli
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e) {
            // Accepted addresses are 1 to 255. They go into the low byte of register 3 through
            // mask 0x00FF, which leaves the baud-rate code in the high byte untouched. lastvalue
            // is shared with the slave-count handlers, and its Enter handler also sets it.
            try {
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ||
                    (Convert.ToInt16(CbNewAddress.Text) <= 0))) {

                    // Out-of-range text such as 0 or 300 is replaced by the last accepted text,
                    // and nothing is written.
                    CbNewAddress.Text = lastvalue;
                }
                else {
                    ushort adr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, adr, 3);

                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) {
                // Any exception, from parsing or from SetMaskValue, restores the last accepted
                // text without updating lastvalue.
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// event: zmeneno nastaveni parity na seriove lince
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e) {
            // While allowwrite is false, changing the selection writes nothing to the device.
            if (allowwrite) {
                if (CbSerialPortSettingsParity.Text == "None") {
                    // Mask 0x0011 covers bits 0 and 4 of register 4. None clears both bits, Even
                    // sets bit 0 and Odd sets bit 4. Any other text writes nothing.
                    SetMaskValue(0x0011, 0x0000, 4);
                }

                if (CbSerialPortSettingsParity.Text == "Even") {
                    SetMaskValue(0x0011, 0x0001, 4);
                }

                if (CbSerialPortSettingsParity.Text == "Odd") {
                    SetMaskValue(0x0011, 0x0010, 4);
                }


            }
        }

        /// <summary>
        /// event: zmeneno nastaveni bitu stopu na seriove lince
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbSerialPortSettingsStopBits.Text == "One") {
                    // Stop bits use only bit 1 (mask 0x0002) of register 4, so they never change
                    // the parity bits. Text other than One or Two writes nothing.
                    SetMaskValue(0x0002, 0x0000, 4);
                }

                if (CbSerialPortSettingsStopBits.Text == "Two") {
                    SetMaskValue(0x0002, 0x0002, 4);
                }


            }

        }

        /// <summary>
        /// event: zmenena datova rychlost seriove linky
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e) {
            // The codes run from 0x0A for 1200 up to 0x11 for 115200. If the text matches none of
            // them, br keeps its previous code, and that code is written again.
            if (allowwrite) {
                if (CbBaudrate.Text == "1200") {
                    br = 0x0A;
                }

                if (CbBaudrate.Text == "2400") {
                    br = 0x0B;
                }

                if (CbBaudrate.Text == "4800") {
                    br = 0x0C;
                }

                if (CbBaudrate.Text == "9600") {
                    br = 0x0D;
                }

                if (CbBaudrate.Text == "19200") {
                    br = 0x0E;
                }

                if (CbBaudrate.Text == "38400") {
                    br = 0x0F;
                }

                if (CbBaudrate.Text == "57600") {
                    br = 0x10;
                }

                if (CbBaudrate.Text == "115200") {
                    br = 0x11;
                }

                // The code moves into the high byte: 9600 gives 0x0D, and 0x0D << 8 is 0x0D00.
                // Mask 0xFF00 keeps the address byte.
                ushort tmp = (ushort)(br << 8);
                SetMaskValue(0xFF00, tmp, 3);

                // After each write, the background returns to the default window color.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// event: zmeneno cislo adresy na seriove lince 485
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e) {
            // Only the Return key triggers the check. It is the same check and write as on
            // selection change and on leaving the box, so pressing Enter and then leaving writes
            // register 3 twice.
            if (e.KeyCode == Keys.Return) {
                try {
                    if (((Convert.ToInt16(CbNewAddress.Text) > 255) ||
                        (Convert.ToInt16(CbNewAddress.Text) <= 0))) {

                        CbNewAddress.Text = lastvalue;
                    }
                    else {
                        ushort adr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, adr, 3);

                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) {
                    CbNewAddress.Text = lastvalue;
                }

            }
        }

        /// <summary>
        /// event: zmenena adresa na seriove lince 485
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e) {
            // Leaving the box applies the same validation, so text typed without pressing Enter is
            // still written or reverted.
            try {
                if (((Convert.ToInt16(CbNewAddress.Text) > 255) ||
                    (Convert.ToInt16(CbNewAddress.Text) <= 0))) {

                    CbNewAddress.Text = lastvalue;
                }
                else {
                    ushort adr = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, adr, 3);

                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception) {
                CbNewAddress.Text = lastvalue;
            }

        }

        /// <summary>
        /// event: zmena velikosti formulare pri zobrazeni a skryti tlacitek
        /// </summary>
        private void ChangeFormSize(int width, int height) {
            // Minimum, maximum and current size are set equal, which fixes the form size.
            // FormMain.BorderWidth is added to the width only.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e) {
            // Storing the text on entry lets invalid input be reverted to the value the box held
            // before editing.
            this.lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The range check parses as double, but the write parses as Int64. Text such
                    // as 12.5 passes the check, then throws FormatException, shows the message and
                    // reverts.
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)) {
                        // Locking on the form instance holds off any other code locking the same
                        // object during the write. The finally block releases the lock even if
                        // SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // The count goes into the high byte of register 28. For example, 5 becomes
                        // 0x0500 under mask 0xFF00, which leaves bit 1, the slave-enable flag,
                        // unchanged.
                        ushort adr = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0xFF00, adr, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else {
                        String mesage = "Only number (0 -> 255)";
                        String caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(mesage, caption, buttons);

                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }

                }
            }
            catch (Exception) {
                String mesage = "Only number (0 -> 255)";
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mesage, caption, buttons);

                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }

        }

        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e) {
            try {
                // This runs the same checks and write as the Return key path, on every focus loss,
                // even when the text did not change.
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)) {
                    Monitor.Enter(this);
                    try
                    {
                    ushort adr = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, adr, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else {
                    String mesage = "Only number (0 -> 255)";
                    String caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(mesage, caption, buttons);

                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception) {
                String mesage = "Only number (0 -> 255)";
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(mesage, caption, buttons);

                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e) {

            if (allowwrite) {
                if (Rb_ControllerSettings_Slave_Enable.Checked) {
                    // Mask 0xFF02 with value 0x0002 sets bit 1 and clears the high byte, so the
                    // count becomes 0. The box is set to match and locked.
                    SetMaskValue(0xFF02, 0x0002, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;

                }
                else {
                    // Only bit 1 is cleared here. The stored count byte stays as it was, and the
                    // box becomes editable again.
                    SetMaskValue(0x0002, 0x0000, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Contained components are released only when disposing is true, meaning the call came
            // from Dispose and not from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
