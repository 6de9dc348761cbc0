/*
 * Handles the settings controls of a form that edits a device's registers: clock synchronization,
 * address and serial settings, backlight, allowed edit modes and controller settings. Every write
 * goes through SetMaskValue with a bit mask, a value and a register index. Each control passes
 * only the mask of the bits or byte it owns, so several controls share one index; for example, the
 * address sits in the low byte and the baud code in the high byte of index 3. Reads go the other
 * way: CreateAndRegisterVariables picks an index, mDriver.UpdateItem refreshes it, and GetInt64
 * returns the raw word, whose bits and bytes are copied into the controls. Change handlers write
 * only while the allowwrite flag is true, and text boxes share the lastvalue field to restore the
 * previous text when input is rejected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormFC020_fw_0102 : Form
    {
        /// <summary>
        /// Writes the clock to the device as four BCD words at indexes 48 to 51, taken either from
        /// the PC clock or from the typed fields, with a pause after each word. The Sleep calls
        /// block the calling thread for the whole sequence, about 1.2 s from the PC and 1.8 s from
        /// the fields.
        /// </summary>
        private void TimeSynchronize()
        {
            // The button and ReadingTimer stay off for the whole sequence and are switched back on
            // in finally, even when parsing fails. Refresh repaints at once, so the disabled
            // button shows before the blocking sleeps begin.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the enum's English name whatever the culture, so
                // exactly one branch matches and den runs from 1 for Monday to 7 for Sunday. den
                // is a field and keeps its value between calls.
                if (System.DateTime.Now.DayOfWeek.ToString() == "Monday") { den = 1; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday") { den = 4; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Friday") { den = 5; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday") { den = 6; }
                else
                    if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday") { den = 7; }

                // Minutes and seconds as four BCD nibbles, taken one second ahead, so 37:05 gives
                // 0x3706.
                System.DateTime next = System.DateTime.Now.AddSeconds(1);
                long time = (((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10));
                // Bit 0 of index 2 is set before every time word in both branches, and the word
                // itself then goes out under a full 0xffff mask.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 48);
                // A 300 ms pause separates this word from the next one.
                Thread.Sleep(300);
                // The high byte holds the weekday code and the low byte the BCD hour, so Wednesday
                // at 14 h gives (3 << 8) + 0x14 = 0x0314.
                time = ((den << 8) + ((System.DateTime.Now.Hour / 10 << 4) + System.DateTime.Now.Hour % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 49);
                Thread.Sleep(300);
                // Only the last two digits of the year go out, as BCD: 2024 gives 0x24. The year
                // is taken from the PC clock like the other fields in this branch.
                time = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 51);
                Thread.Sleep(300);
                // Month goes in the high byte and day in the low byte, both as BCD, so 5 November
                // gives 0x1105. This branch sends index 51 before index 50, while the typed branch
                // sends 50 before 51.
                time = (((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + ((System.DateTime.Now.Day / 10 << 4) + System.DateTime.Now.Day % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 50);
                Thread.Sleep(300);
            }
            else
            {

                // Same packing as the PC branch, taken from the text fields. Convert.ToInt16
                // throws on non-numeric text; the finally below still re-enables the button and
                // the reading timer.
                System.TimeSpan typed = new System.TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second, so 12 min 59 s becomes 0:13:00 and the
                // word is 0x1300.
                long time = (((typed.Minutes / 10) << 12) + ((typed.Minutes % 10) << 8) + ((typed.Seconds / 10) << 4) + ((typed.Seconds % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 48);
                Thread.Sleep(300);
                // Unlike DayOfWeek, this text can match none of the seven names, and then den
                // keeps whatever the previous synchronization left in it.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else
                    if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else
                    if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else
                    if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else
                    if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else
                    if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else
                    if (CbSynchronizeDay.Text == "Sunday") { den = 7; }

                // The hour text is parsed twice and split into tens and units, so 7 gives 0x07 in
                // the low byte next to the weekday code.
                time = ((den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 49);
                Thread.Sleep(500);
                // Month and day number from the fields are packed the same way as in the PC
                // branch, so month 3 and day 21 give 0x0321.
                time = (((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 50);
                Thread.Sleep(500);
                // The year comes from its text field, and only the last two digits are sent, so
                // 2025 gives 0x25.
                time = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, time, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException outside -32768..32767, and both show the same message. Words
                // already sent before the failing field stay written on the device.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
            BtSynchronize.Enabled = true;
            ReadingTimer.Enabled = true;
            }

        }


        /// <summary>
        /// Accepts a new address from 1 to 255 and writes it to the low byte of index 3; the 0xff
        /// mask leaves the baud code in the high byte alone. Out-of-range or unparsable text
        /// restores lastvalue. The KeyDown and Leave handlers below repeat the same logic.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // Text like "abc" or "40000" makes Convert.ToInt16 throw, and the catch restores
                // lastvalue. Text like "0" or "300" parses and is rejected by this test instead.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort shortvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xff, shortvalue, 3);
                    // lastvalue advances only after a successful write, so the next bad entry
                    // returns to this value.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }



        /// <summary>
        /// Parity occupies bits 0 and 4 of index 4 (mask 17 = 0x11). None clears both bits, Even
        /// sets bit 0 (value 1) and Odd sets bit 4 (value 16). Any other text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsParity.Text == "None") { SetMaskValue(17, 0, 4); }
                if (CbSerialPortSettingsParity.Text == "Even") { SetMaskValue(17, 1, 4); }
                if (CbSerialPortSettingsParity.Text == "Odd") { SetMaskValue(17, 16, 4); }
            }
        }



        /// <summary>
        /// Stop bits use bit 1 of index 4 (mask 2), which does not overlap the parity mask: One
        /// clears it and Two sets it.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsStopBits.Text == "One") { SetMaskValue(2, 0, 4); }
                if (CbSerialPortSettingsStopBits.Text == "Two") { SetMaskValue(2, 2, 4); }
            }
        }



        /// <summary>
        /// Maps the baud rate text to a code from 10 to 17 and writes it to the high byte of index
        /// 3. For example, 9600 gives br = 13, and 13 &lt;&lt; 8 = 0x0D00 under mask 0xff00. br is
        /// a field, so text matching none of the eight rates resends the previously chosen code.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }
                ushort shortvalue = (ushort)(br << 8);
                SetMaskValue(0xff00, shortvalue, 3);
                // The background goes back to the default window color once a rate has been
                // written.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }



        /// <summary>
        /// Runs the same validation and write as the selection handler when Enter is pressed; other
        /// keys do nothing.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort shortvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xff, shortvalue, 3);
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
        /// The four backlight combo boxes each own one bit of index 153: mode bit 0, LCD bit 1,
        /// knob bit 2 and afterglow bit 3. This matches how readBacklight decodes the same word.
        /// Mode writes only for index 0 or 1.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x1, 0, 153);
                }

                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x1, 0x1, 153);
                }

            }
        }



        /// <summary>
        /// This handler and the knob and afterglow handlers set their bit for any index other than
        /// 0, including -1 when nothing is selected.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x2, 0, 153);
                }
                else
                {
                    SetMaskValue(0x2, 0x2, 153);
                }
            }
        }



        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x4, 0, 153);
                }
                else
                {
                    SetMaskValue(0x4, 0x4, 153);
                }
            }
        }



        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x8, 0, 153);
                }
                else
                {
                    SetMaskValue(0x8, 0x8, 153);
                }
            }
        }



        /// <summary>
        /// Saves the text on focus so a rejected edit can be restored. lastvalue is a single field
        /// shared by every text box on the form, so it holds the text of whichever box was entered
        /// last.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }



        /// <summary>
        /// Enter writes the LCD high intensity, range 0..100, to the low byte of index 154, because
        /// SetValueFromControl subtracts one from 155.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(this.Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1);
            }
        }



        /// <summary>
        /// Leave writes the value again when focus moves, so an edit reaches the device without
        /// Enter too, and a second time with the same value after Enter.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_LCDIntensityHight, 155, "LSB", 0, 100, 1);
        }



        /// <summary>
        /// Runs the same address validation and write when focus leaves the box.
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
                    ushort shortvalue = (ushort)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xff, shortvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }

        }



        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }



        /// <summary>
        /// The LCD low intensity goes to the high byte of the same index 154, which is the byte
        /// readBacklight shows in this box.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1);
        }



        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(this.Tb_Backlight_LCDIntensityLow, 155, "MSB", 0, 100, 1);
            }
        }



        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }



        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The LCD afterglow, range 0..255, goes to the low byte of index 156; the knob
                // afterglow shares the high byte.
                SetValueFromControl(this.Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1);
            }
        }



        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_LCDAfterglow, 157, "LSB", 0, 255, 1);
        }



        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }


        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Knob intensities use index 155: high intensity in the low byte and low intensity
                // in the high byte, each 0..100.
                SetValueFromControl(this.Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1);
            }
        }



        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_KNOBIntensityHight, 156, "LSB", 0, 100, 1);
        }



        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }



        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(this.Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1);
            }
        }



        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_KNOBIntensityLow, 156, "MSB", 0, 100, 1);
        }



        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }



        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The knob afterglow, range 0..255, goes to the high byte of index 156, next to
                // the LCD afterglow in the low byte.
                SetValueFromControl(this.Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1);
            }
        }



        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_KNOBAfterglow, 157, "MSB", 0, 255, 1);
        }
        /// <summary>
        /// Fixes the form at one size by making minimum, maximum and current size equal. The width
        /// is widened by FormMain.BorderWidth, while the height is used as given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
        /// <summary>
        /// Each edit-mode check box owns one bit of index 44, from 0x1 for temperature correction
        /// up to 0x400 for time program. Checking sets the bit and clearing writes 0 under the same
        /// mask. allowedoperationsmodes decodes the same layout.
        /// </summary>
        private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x1, 0x1, 44);
                }
                else
                {
                    SetMaskValue(0x1, 0, 44);
                }
            }
        }



        private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x2, 0x2, 44);
                }
                else
                {
                    SetMaskValue(0x2, 0, 44);
                }
            }
        }



        private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x4, 0x4, 44);
                }
                else
                {
                    SetMaskValue(0x4, 0, 44);
                }
            }
        }



        private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, 44);
                }
                else
                {
                    SetMaskValue(0x8, 0, 44);
                }
            }
        }



        private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, 44);
                }
                else
                {
                    SetMaskValue(0x10, 0, 44);
                }
            }
        }



        private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, 44);
                }
                else
                {
                    SetMaskValue(0x20, 0, 44);
                }
            }
        }



        private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, 44);
                }
                else
                {
                    SetMaskValue(0x40, 0, 44);
                }
            }
        }



        private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    SetMaskValue(0x80, 0, 44);
                }
            }
        }

        /// <summary>
        /// Time program uses bit 10 (0x400), above presence at 0x100 and fan at 0x200.
        /// </summary>
        private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x400, 0x400, 44);
                }
                else
                {
                    SetMaskValue(0x400, 0, 44);
                }
            }
        }

        private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x100, 0x100, 44);
                }
                else
                {
                    SetMaskValue(0x100, 0, 44);
                }
            }
        }



        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked)
                {
                    SetMaskValue(0x200, 0x200, 44);
                }
                else
                {
                    SetMaskValue(0x200, 0, 44);
                }
            }
        }



        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }



        /// <summary>
        /// Quick edit mode is a code in the low byte of index 42: None 0, Presence 1, Fan 2.
        /// CheckedChanged also fires on the button being cleared, so only the newly checked button
        /// writes.
        /// </summary>
        private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_None.Checked)
                {
                    SetMaskValue(0xff, 0, 42);
                }
            }
        }



        private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Presence.Checked)
                {
                    SetMaskValue(0xff, 1, 42);
                }

            }
        }



        private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_QuickEditMode_Fan.Checked)
                {
                    SetMaskValue(0xff, 2, 42);
                }

            }
        }

        private void Rb_ControllerSettings_Slave_Disable_CheckedChanged(object sender, EventArgs e)
        {

        }



        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        // The write holds the form's monitor, which is released in finally even if
                        // SetMaskValue throws. It therefore cannot interleave with other code that
                        // locks the same object.
                        Monitor.Enter(this);
                        try
                        {
                        // For example, 5 gives 5 << 8 = 0x0500 under mask 0xff00.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0xff00, shortvalue, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String text = "Only number " + "(0" + " -> " + "255)";
                        String caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // Restores the text saved by the Enter handler or the last accepted value.
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String text = "Only number " + "(0" + " -> " + "255)";
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }



        /// <summary>
        /// Runs the same check and write when focus leaves the box, so an edit is sent without
        /// Enter; after a successful Enter the value is written a second time.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) && (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushort shortvalue = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xff00, shortvalue, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String text = "Only number " + "(0" + " -> " + "255)";
                    String caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String text = "Only number " + "(0" + " -> " + "255)";
                String caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }



        /// <summary>
        /// Enabling writes 0x02 under mask 0xff02, which sets bit 1 and clears the slave count in
        /// the high byte in one write; the box is then shown as 0 and disabled. Setting Text in
        /// code does not raise Leave, so the box's own write path is not triggered. Disabling
        /// clears only bit 1 and leaves the high byte as it is.
        /// </summary>
        private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Slave_Enable.Checked)
                {
                    SetMaskValue(0xff02, 0x02, 28);
                    Tb_ControllerSettings_NumberOfSlave.Text = "0";
                    Tb_ControllerSettings_NumberOfSlave.Enabled = false;
                }
                else
                {
                    SetMaskValue(0x0002, 0, 28);
                    Tb_ControllerSettings_NumberOfSlave.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Parses a text box, checks min..max inclusive, divides by koef, rounds with
        /// Convert.ToInt64 and writes the result to index reg - 1. pos picks the part: "MSB" shifts
        /// into the high byte under 0xff00, "LSB" uses the low byte under 0xff, and any other
        /// string writes the whole word. Callers pass a number one above the index readBacklight
        /// reads, so 155 writes 154.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {

                double value = Convert.ToDouble(control.Text);
                if ((value >= min) && (value <= max))
                {
                    if (pos == "MSB")
                    {
                        // Convert.ToInt64(double) rounds to the nearest integer with ties to even,
                        // so 50.5 becomes 50 and 51.5 becomes 52, which gives 52 << 8 = 0x3400.
                        shortvalue = (ushort)(Convert.ToInt64(value / koef) << 8);
                        SetMaskValue(0xff00, shortvalue, reg - 1);
                    }
                    else
                        if (pos == "LSB")
                    {
                        shortvalue = (ushort)(Convert.ToInt64(value / koef));
                        SetMaskValue(0xff, shortvalue, reg - 1);
                    }
                    else
                    {
                        shortvalue = (ushort)(Convert.ToInt64(value / koef));
                        SetMaskValue(0xffff, shortvalue, reg - 1);
                    }
                    // Stores the accepted text as the new restore point.
                    lastvalue = control.Text;
                }
                else
                {
                    // Text and caption both read, for example, "Only number (0 -> 100)", and the
                    // box goes back to lastvalue.
                    String text = "Only number " + "(" + min.ToString() + " -> " + max.ToString() + ")";
                    String caption = "Only number " + "(" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse errors and any exception thrown by SetMaskValue are reported and undone
                // the same way.
                String text = "Only number " + "(" + min.ToString() + " -> " + max.ToString() + ")";
                String caption = "Only number " + "(" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                control.Text = lastvalue;
            }
        }



        /// <summary>
        /// Reads indexes 153 to 156 into the backlight controls. For each index,
        /// CreateAndRegisterVariables runs before mDriver.UpdateItem, and UpdateItem before
        /// GetInt64, so the raw value read belongs to the index just chosen.
        /// </summary>
        private void readBacklight()
        {
            CreateAndRegisterVariables(153);
            mDriver.UpdateItem(mStatusItem);
            long tmp = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Bits 0 to 3 map to selection 1 when set and 0 when clear, in the same layout the
            // backlight handlers write.
            if ((tmp & 0x1) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((tmp & 0x2) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((tmp & 0x4) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((tmp & 0x8) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            CreateAndRegisterVariables(154);
            mDriver.UpdateItem(mStatusItem);
            tmp = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // The low byte goes to the high-intensity box and the high byte to the low-intensity
            // box, so 0x3250 shows 80 and 50.
            double tempvalue = Convert.ToDouble(tmp & 0xff);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", tempvalue);
            tempvalue = Convert.ToDouble((tmp & 0xff00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", tempvalue);
            CreateAndRegisterVariables(155);
            mDriver.UpdateItem(mStatusItem);
            tmp = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            tempvalue = Convert.ToDouble(tmp & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", tempvalue);
            tempvalue = Convert.ToDouble((tmp & 0xff00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", tempvalue);
            // Index 156 holds both afterglows: LCD in the low byte and knob in the high byte.
            CreateAndRegisterVariables(156);
            mDriver.UpdateItem(mStatusItem);
            tmp = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            tempvalue = Convert.ToDouble(tmp & 0xff);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", tempvalue);
            tempvalue = Convert.ToDouble((tmp & 0xff00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", tempvalue);
            // allowwrite turns true only after every control has been filled, so the change
            // handlers fired by these assignments write nothing if the flag was false on entry.
            // From here on, user edits are written.
            allowwrite = true;
        }

        /// <summary>
        /// Reads the word at index 44 through CreateAndRegisterVariables100(44, 1) and the first
        /// element of m100Variables, then sets each edit-mode check box from its bit; bits above
        /// 0x400 are ignored. The Checked assignments raise the CheckedChanged handlers, which
        /// write back to index 44 only if allowwrite is already true.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            // This local hides the attributes field that readBacklight fills.
            RuntimeValueAttributes attributes;
            long tmp = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            if ((tmp & 0x1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((tmp & 0x2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((tmp & 0x4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((tmp & 0x8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((tmp & 0x10) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((tmp & 0x20) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((tmp & 0x40) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((tmp & 0x80) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((tmp & 0x100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((tmp & 0x200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((tmp & 0x400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose (disposing
        /// true), then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
