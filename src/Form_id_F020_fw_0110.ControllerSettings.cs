/*
 * Validates numeric settings typed into the controller-settings and temperature text boxes of this
 * form. When a value is in range, it scales the value to an integer and passes it to SetMaskValue
 * with a bit mask and a fixed number for that setting. Each box follows one pattern: its Enter
 * handler copies the current text into the shared lastvalue field, its KeyDown handler commits on
 * the Enter key, and its Leave handler commits when focus moves away. A commit converts the text,
 * checks the range, and then, under a lock on the form, builds the value, calls SetMaskValue and
 * updates lastvalue. Unparsable or out-of-range text shows a message box and writes lastvalue back
 * into the box, so lastvalue must already hold that box's previous text. One-byte settings are
 * shifted into the high byte for mask 0xFF00 or left in the low byte for mask 0x00FF, while 16-bit
 * settings use mask 0xFFFF.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Printing;

using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;
using ESG.Graphs.Implementation;
using System.Timers;

namespace Caldelio
{
    public partial class Form_id_F020_fw_0110 : Form
    {
        /// <summary>
        /// Commits the super long push time when the Enter key is pressed; any other key does
        /// nothing. It accepts 0 to 25.5 and sends tenths: 2.5 becomes 25, shifted left by 8 to
        /// 6400 (0x1900), so it lands in the high byte selected by mask 0xFF00. The largest entry,
        /// 25.5, gives 255 &lt;&lt; 8 = 65280, which still fits a ushort.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The single & evaluates both conversions. Text that is not a number throws
                    // FormatException here, and the catch block below handles it with the same
                    // message used for an out-of-range value.
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {

                        // Locks on the form instance so that building the value, calling
                        // SetMaskValue and updating lastvalue run as one step with respect to any
                        // other code that locks on this form.
                        Monitor.Enter(this);
                        ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        SetMaskValue(0xFF00, odeslani, 43);
                        // Records the accepted text, so a later rejected entry restores this value
                        // instead of an older one.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // Puts back the text held in lastvalue, discarding the rejected input.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                // Reached when the text cannot be converted, such as an empty box or letters. It
                // shows the same range message and restores lastvalue.
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and conversion as the KeyDown handler when focus leaves the
        /// box, so a value is committed even without pressing Enter. Pressing Enter and then
        /// leaving the box calls SetMaskValue a second time with the same value.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {

                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds the scaled double to the nearest integer rather than
                    // truncating, so a product that falls a hair below a whole number in floating
                    // point still gives that whole number.
                    ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, odeslani, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text when the box gains focus, giving the KeyDown and Leave handlers a
        /// value to restore on rejection.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Commits the P band on Enter. It accepts 0 to 6553.5 and sends tenths as a 16-bit value
        /// under mask 0xFFFF with third argument 26, so 6553.5 becomes 65535 and 12.3 becomes 123.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                    {

                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds exact halves to the even neighbour: 1.25 scales
                        // to 12.5 and gives 12, while 3.75 scales to 37.5 and gives 38.
                        long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                        SetMaskValue(0xFFFF, odeslani, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string title = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the P band, with the same range, scaling, mask and third argument
        /// 26 as the KeyDown handler.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                {

                    Monitor.Enter(this);
                    long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10));
                    SetMaskValue(0xFFFF, odeslani, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string title = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 65535)";
                string title = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {

                        Monitor.Enter(this);
                        long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(0xFFFF, odeslani, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {

                    Monitor.Enter(this);
                    long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, odeslani, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 65535)";
                string title = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time schedule step text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Commits the time schedule step on Enter. It accepts 0 to 255 without scaling and shifts
        /// the rounded value into the high byte, so 10 becomes 2560 (0x0A00). It passes third
        /// argument 38 with mask 0xFF00, the same number the temperature step handlers pass with
        /// mask 0x00FF, so the two settings occupy opposite bytes under that number.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {

                        Monitor.Enter(this);
                        // Rounding happens before the shift, so 254.6 rounds to 255 and becomes
                        // 65280. The range check keeps the shifted result within a ushort.
                        ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(0xFF00, odeslani, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the time schedule step, using the same high-byte shift and third
        /// argument 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {

                    Monitor.Enter(this);
                    ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, odeslani, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit return time text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits the edit return time on Enter. It shifts the rounded value into the high byte
        /// under mask 0xFF00 with third argument 41, so 30 becomes 7680 (0x1E00).
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when exactly one comparison holds. 100 passes (first
                    // true, second false), 300 fails (both false), and 0 or any negative value
                    // fails (both true), so accepted values are above 0 and at most 255.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {

                        Monitor.Enter(this);
                        ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0xFF00, odeslani, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the edit return time, with the same XOR range check and third
        /// argument 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {

                    Monitor.Enter(this);
                    ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, odeslani, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature step text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Commits the temperature step on Enter. It accepts 0 to 2.55 and sends hundredths in the
        /// low byte under mask 0x00FF with third argument 38, so 0.5 becomes 50 and shares that
        /// number with the time schedule step's high byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                    {

                        Monitor.Enter(this);
                        // In double arithmetic 2.55 * 100 is 254.99999999999997. Convert.ToInt64
                        // rounds instead of truncating, so this still gives 255, which fits the
                        // low byte without a shift.
                        ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        SetMaskValue(0x00FF, odeslani, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the temperature step, with the same hundredths scaling into the
        /// low byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                {

                    Monitor.Enter(this);
                    ushort odeslani = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0x00FF, odeslani, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature sensor correction text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Commits the temperature sensor correction on Enter. It sends hundredths as a signed long
        /// under mask 0xFFFF with third argument 36, so -1.5 becomes -150 and 12.34 becomes 1234.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR passes when the value is at most 199.99 and above -200. For example,
                    // 50 passes, 250 fails with both comparisons false, and -200 or anything lower
                    // fails with both true.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                    {

                        Monitor.Enter(this);
                        long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                        SetMaskValue(0xFFFF, odeslani, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the temperature sensor correction, with the same XOR range check,
        /// signed hundredths and third argument 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                {

                    Monitor.Enter(this);
                    long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                    SetMaskValue(0xFFFF, odeslani, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the number of slave text when the box gains focus.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Commits the number of slave on Enter. The range check parses the text as a double, but
        /// the conversion parses it directly as Int64. A fractional entry such as 3.5 therefore
        /// passes the check and then throws, which ends in the outer catch message with lastvalue
        /// restored.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {

                        Monitor.Enter(this);
                        // The try/finally releases the lock even when the integer conversion or
                        // SetMaskValue throws. The exception then reaches the outer catch, which
                        // shows the message and restores lastvalue.
                        try
                        {
                        // A value of 5 becomes 1280 (0x0500), placed in the high byte for mask
                        // 0xFF00 with third argument 28.
                        ushort odeslani = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                        SetMaskValue(0xFF00, odeslani, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the number of slave, with the same direct Int64 parse inside the
        /// locked try/finally.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {

                    Monitor.Enter(this);
                    try
                    {
                    ushort odeslani = (ushort)(Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    SetMaskValue(0xFF00, odeslani, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (0 -> 255)";
                string title = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the temperature correction text when the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // With this XOR, a value passes when it is at most the maximum and not below
                    // the minimum. With bounds of -5 and 5, for example, 2 passes, 6 fails with
                    // both comparisons false, and -6 fails with both true. The minimum itself
                    // passes because the second comparison is strict.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))))
                    {

                        Monitor.Enter(this);
                        long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
                        SetMaskValue(0xFFFF, odeslani, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message is built from the current bound fields, so the range it
                        // shows follows whatever values they hold at that moment.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string title = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception d)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the temperature correction, with the same field-driven bounds,
        /// hundredths scaling and third argument 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))))
                {

                    Monitor.Enter(this);
                    long odeslani = (long)(Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100));
                    SetMaskValue(0xFFFF, odeslani, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception d)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating temperature text on focus into the same single lastvalue field all
        /// the boxes share. A rejected entry in any box restores whatever text was stored there
        /// most recently.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
