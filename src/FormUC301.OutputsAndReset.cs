/*
 * Turns operator actions on the form into masked writes through SetMaskValue. Two check boxes
 * switch flags in item 9 and put a default level of 100 into the low or high byte of item 10. The
 * DO2 offset box writes tenths into item 30. A software reset and a clock synchronization both
 * pause ReadingTimer while they write and wait. The offset handlers share lastvalue, the last
 * accepted text, so a rejected entry can be put back, and they wrap their writes in Monitor on the
 * form instance.
 */
namespace Caldelio
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System.Resources;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;

    public partial class FormUC301 : Form
    {
        /// <summary>
        /// Runs only while allowwrite is set, so changes of Checked made with the flag clear send
        /// nothing. Checking passes mask 2 and value 2 for item 9, then puts 100 in the box and
        /// writes it under mask 0xff of item 10. Unchecking sends value 0 under mask 2 and leaves
        /// item 10 untouched.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverheat.Checked)
                {
                    SetMaskValue(2, 2, 9);
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // The text is the "100" just set, so n is 100.
                    ushort n = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xff, n, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// Mirrors the overheat handler with mask 4 on item 9 and the high byte of item 10.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverCool.Checked)
                {
                    SetMaskValue(4, 4, 9);
                    Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting by 8 moves the level into the high byte, so 100 becomes 25600
                    // (0x6400) and matches mask 0xff00. The overheat level in the low byte is left
                    // alone.
                    ushort n = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, n, 10);
                    lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// Remembers the text on entry so KeyDown and Leave can restore it after a rejected value.
        /// </summary>
        private void TbDO2Offset_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDO2Offset.Text;
        }

        private void TbDO2Offset_KeyDown(object sender, KeyEventArgs e)
        {
            DialogResult result;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(TbDO2Offset.Text) <= 6553.5 & Convert.ToDouble(TbDO2Offset.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 on a double rounds to the nearest whole number, ties to
                        // even, instead of truncating, so 0.06 gives 0.6 and then 1.
                        long n = Convert.ToInt64(Convert.ToDouble(TbDO2Offset.Text) * 10);
                        SetMaskValue(0xffff, n, 30);
                        lastvalue = TbDO2Offset.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "DO2 offset";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        TbDO2Offset.Text = lastvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Do2 offset";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                TbDO2Offset.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves, so a value confirmed
        /// with Return is sent again on leaving.
        /// </summary>
        private void TbDO2Offset_Leave(object sender, EventArgs e)
        {
            DialogResult result;
            try
            {
                if (Convert.ToDouble(TbDO2Offset.Text) <= 6553.5 & Convert.ToDouble(TbDO2Offset.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long n = Convert.ToInt64(Convert.ToDouble(TbDO2Offset.Text) * 10);
                    SetMaskValue(0xffff, n, 30);
                    lastvalue = TbDO2Offset.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "DO2 offset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    TbDO2Offset.Text = lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "Do2 offset";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                TbDO2Offset.Text = lastvalue;
            }
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Stops ReadingTimer so periodic reads do not run between the reset write and its check.
        /// It then sends mask 2, value 2 to item 2 and checks up to three times for the
        /// acknowledgment.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(2, 2, 2);
            for (int i = 0; i < 3; i++)
            {
                // Each try re-creates the variable set and updates mStatusItem through the driver
                // before reading, so the tested value comes from this pass.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                this.longvalue = m100Variables[0].GetInt64(0, out this.attributes, (ValueTransformation)2);
                // 8192 is bit 13. When it is set, SetValue(1, 1001) is sent, success is reported
                // and the loop ends.
                if ((this.longvalue & 8192) > 0)
                {
                    SetValue(1, 1001);

                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);

                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }
                // On the third try this runs after that try's 100 ms sleep, so failure is reported
                // after about 300 ms of waiting plus the reads.
                if (i == 2)
                {
                    string message = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }


            }
            // The timer is turned back on after either outcome.
            ReadingTimer.Enabled = true;
        }

        private void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Disables the button and the timer, then calls Refresh so the disabled state is painted
        /// before the blocking sleeps on the UI thread. Each of the four words written to items 48
        /// to 51 is preceded by mask 1, value 1 on item 2 and followed by a pause.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {
            if (this.ChbSynchronizePCTime.Checked)
            {
                // Numbers the days 1 for Monday through 7 for Sunday, unlike DayOfWeek, where
                // Sunday is 0.
                if ((DateTime.Now).DayOfWeek.ToString() == "Monday") { den = 1; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Tuesday") { den = 2; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Wednesday") { den = 3; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Thursday") { den = 4; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Friday") { den = 5; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Saturday") { den = 6; }
                else if ((DateTime.Now).DayOfWeek.ToString() == "Sunday") { den = 7; }

                // Minute and second come from one second ahead of now and are packed as four BCD
                // digits, so 37 min 5 s gives 0x3705.
                DateTime next = DateTime.Now.AddSeconds(1);
                long i = (((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 48);
                Thread.Sleep(300);
                // The high byte is the day number and the low byte the BCD hour, so Wednesday at
                // hour 9 gives 0x0309. The hour is read from a fresh DateTime.Now.
                i = (((den << 8)) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10)));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 49);
                Thread.Sleep(300);
                // The year is stored as two BCD digits counted from 2000. For example, 2024 gives
                // 0x24. When PC time is chosen, the year comes from the PC clock.
                i = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 51);
                Thread.Sleep(300);
                // Month goes in the high byte and day of month in the low byte, each as two BCD
                // digits. This path writes item 50 after item 51.
                i = (((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10)));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 50);
                Thread.Sleep(300);
            }
            else
            {
                // TimeSpan normalizes the added second, so 12 min 59 s becomes 13 min 0 s and
                // packs as 0x1300. 59 min 59 s becomes one hour, whose Minutes is 0, so the carry
                // never reaches the hour word. Non-numeric text throws FormatException and values
                // beyond Int16 throw OverflowException, and both are caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long i = (((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 48);
                Thread.Sleep(300);
                // If the box text matches no name, den keeps the value from an earlier run.
                if (CbSynchronizeDay.Text == "Monday") { den = 1; }
                else if (CbSynchronizeDay.Text == "Tuesday") { den = 2; }
                else if (CbSynchronizeDay.Text == "Wednesday") { den = 3; }
                else if (CbSynchronizeDay.Text == "Thursday") { den = 4; }
                else if (CbSynchronizeDay.Text == "Friday") { den = 5; }
                else if (CbSynchronizeDay.Text == "Saturday") { den = 6; }
                else if (CbSynchronizeDay.Text == "Sunday") { den = 7; }
                // The hour is not range-checked and its digits are packed as typed, so hour 23
                // gives 0x23 in the low byte.
                i = (((den << 8)) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 49);
                // This path pauses 500 ms and writes in the order 48, 49, 50, 51.
                Thread.Sleep(500);
                i = (((((Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10) << 8)) + ((Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10)));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 50);
                Thread.Sleep(500);
                i = ((((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10));
                SetMaskValue(0x0001, 0x0001, 2);
                SetMaskValue(0xffff, (ushort)i, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs even when parsing fails or another exception escapes, so the button and
                // polling always come back.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer components container only on explicit disposal, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
