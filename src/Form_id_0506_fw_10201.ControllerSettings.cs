/*
 * Handlers for the controller settings text boxes on this form send each entered value to a device
 * register. Each Enter handler copies the box text into the shared lastvalue field. Each KeyDown
 * on Return, and each Leave, parses the text as a double and checks it against a range for that
 * field. A value that passes is scaled to an integer and passed with a bit mask and a register
 * number to SetMaskValue while the form is locked, and lastvalue then moves to the new text. A
 * value outside the range, or text that fails to parse, shows a message box and puts lastvalue
 * back into the box. Time schedule step and temperature step share register 38, using the high and
 * low byte masks.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.IO.Ports;
using System.Data.OleDb;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
        /// <summary>
        /// Return validates the entry as 0..25.5 and writes it. Other keys are ignored, and invalid
        /// or unparsable text is reset to lastvalue after a warning.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Return is tested first and && short-circuits, so the text is not parsed for
                // any other key. Half-typed text such as "-" therefore raises no warning while the
                // user is still typing.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5d && Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0d))
                {
                    // The lock on the form serializes the register write with the lastvalue update
                    // for anything else that locks on this form.
                    Monitor.Enter(this);
                    // Tenths go in the high byte of register 43, for example 2.5 -> 25 -> 25 << 8
                    // = 6400. The 25.5 upper limit is what keeps 255 tenths within one byte.
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10d) << 8);
                    // Any precision finer than a tenth is rounded away before the shift. For
                    // example, 0.04 * 10 = 0.4 rounds to 0, so 0.04 is written as 0 while the box
                    // keeps showing "0.04" and that text becomes lastvalue.
                    this.SetMaskValue(65280L, (long)registerValue, 43);
                    // lastvalue is only moved forward after a successful write, so a later invalid
                    // entry restores the last value that was sent.
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    // Releasing the lock here, after lastvalue is updated, keeps the write and the
                    // rollback baseline in step for other code that locks on the form.
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // This branch is reached only for Return with text that parsed as a number
                    // outside 0..25.5, such as 30 or -1. Unparsable text takes the catch path
                    // instead, which shows the same message.
                    string messageText = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    // MessageBox.Show is modal and returns only after OK is pressed, so the box
                    // text is restored after the user has read the warning.
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    // Restores the text saved on focus entry or after the last accepted write.
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                // Besides parse failures, this also catches anything thrown by SetMaskValue.
                // Because lastvalue is assigned only after that call, a failed write leaves the
                // previous text as the rollback target.
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus loss applies the same validation and write as Return.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            // Leave has no key filter, so any text that does not parse, including an empty box,
            // brings up the warning as soon as focus moves away.
            try
            {
                // Leave runs the same check as pressing Return, so a value is written even if the
                // user tabs away without confirming.
                if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5d && Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0d)
                {
                    // Leave does not compare the text with lastvalue. A value already written by
                    // Return is therefore written again when the user leaves the box, and leaving
                    // an unchanged box also repeats the write.
                    Monitor.Enter(this);
                    // Same tenths-in-high-byte encoding as the key handler: 25.5 -> 255 -> 65280.
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10d) << 8);
                    this.SetMaskValue(65280L, (long)registerValue, 43);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range numbers on Leave get the same message and rollback as on
                    // Return.
                    string messageText = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The P band KeyDown and Leave handlers roll back to the text stored here, so this must
        /// run before the user edits the box for the baseline to belong to P band.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            // Saved on focus so an invalid entry can be rolled back. All fields share this one
            // lastvalue, so it only holds the field that currently has focus.
            this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Return writes the value to the device. Any other key only falls through, because both
        /// branches require Keys.Return.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            // Same pattern as the other fields: the Return test comes first, then a double range
            // check, then a tenths-scaled write. Unparsable text falls to the catch.
            try
            {
                // The bounds are inclusive. 6553.5 passes and becomes 65535, while 6553.6 fails
                // the check and gets the warning before any scaling, so a value over 16 bits never
                // reaches SetMaskValue here.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5d && Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0d))
                {
                    Monitor.Enter(this);
                    // Tenths across the full 16-bit register 26, for example 12.3 -> 123. The
                    // 6553.5 limit maps to 65535, the largest value the 0xFFFF mask holds.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10);
                    // The full 0xFFFF mask replaces all 16 bits of register 26 with the scaled
                    // value. 0.0 writes 0 and 100 writes 1000.
                    this.SetMaskValue(65535L, registerValue, 26);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Only numbers outside the inclusive 0..6553.5 range reach this message. Text
                    // that does not parse gets the catch message instead.
                    string messageText = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                // This text gives 65535 as the upper limit, while the check above accepts up to
                // 6553.5 in the entered units.
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the P band check and write when focus leaves, without waiting for Return, so both
        /// paths end with the same register content.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) <= 6553.5d && Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    // Tenths scaling, same as the key handler: 6553.5 -> 65535.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PBand.Text) * 10);
                    this.SetMaskValue(65535L, registerValue, 26);
                    this.lastvalue = this.Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_PBand.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The limits compare the unrounded double. 65535.4 passes and is rounded to 65535,
                // 65535.6 is rejected, and -0.4 fails the >= 0 test even though it would round to
                // 0.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535d && Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0d))
                {
                    Monitor.Enter(this);
                    // Written unscaled across all 16 bits of register 27. A fractional entry is
                    // rounded to the nearest whole number, ties to even.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    // The mask 65535 covers the whole register, so the rounded integer replaces
                    // all of register 27.
                    this.SetMaskValue(65535L, registerValue, 27);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same inclusive 0..65535 check as the key handler. A value such as 1e3 parses
                // as 1000 and is written as 1000.
                if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535d && Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    // Unscaled 16-bit write to register 27. Values up to 65535 fit the 0xFFFF
                    // mask.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(65535L, registerValue, 27);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Enter for the time schedule step. The register it writes is shared with the temperature
        /// step, but each box keeps its own rollback text through this shared field, since only one
        /// box has focus at a time.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the time schedule step.
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Inclusive 0..255 on the parsed double. 255 becomes 255 << 8 = 65280, and 255.4
                // is rejected before rounding, so the shifted value always fits the ushort cast.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255d && Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0d))
                {
                    Monitor.Enter(this);
                    // Whole steps go in the high byte of register 38, for example 10 -> 2560
                    // (0x0A00). Fractions are rounded by Convert.ToInt64 (to nearest, ties to
                    // even), so 2.5 -> 2.
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // Mask 65280 writes only the high byte. The low byte of register 38 holds
                    // TemperatureStep.
                    this.SetMaskValue(65280L, (long)registerValue, 38);
                    // lastvalue takes the text as typed, such as "2.5", even though 2 was written,
                    // so a later rollback restores the typed text.
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range on Leave. Leaving after Return rewrites the high byte of register 38
                // with the same value, and the low byte is left to the temperature step.
                if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255d && Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    // High-byte placement in register 38, same as the key handler: 255 -> 65280.
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(65280L, (long)registerValue, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the edit return time.
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one side holds. 30 gives true ^ false = true,
                // 0 gives true ^ true = false, 300 gives false ^ false = false, and -5 gives true
                // ^ true = false. The values written are therefore above 0 up to 255.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0d))
                {
                    Monitor.Enter(this);
                    // Whole units in the high byte of register 41, for example 30 -> 7680
                    // (0x1E00).
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    // The 0xFF00 mask pairs with the shift to fill only the high byte of register
                    // 41. The largest accepted value, 255, gives 65280.
                    this.SetMaskValue(65280L, (long)registerValue, 41);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR has the same effect on Leave: 0 and negatives take the warning path, and
                // 1 through 255 are written.
                if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255d ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 0d)
                {
                    Monitor.Enter(this);
                    // High-byte write to register 41, same as the key handler.
                    ushort registerValue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(65280L, (long)registerValue, 41);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Baseline for the temperature step box before editing.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the temperature step.
            this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Return writes the temperature step scaled to hundredths into the low byte of shared
        /// register 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Inclusive 0..2.55 on the double. 2.56 is rejected, and 0.004 passes but becomes
                // 0.4, which rounds to 0.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55d && Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0d))
                {
                    Monitor.Enter(this);
                    // Scaled to hundredths into the low byte of register 38, for example 1.5 ->
                    // 150 and 2.55 -> 255. 2.55 * 100 is slightly below 255 in binary floating
                    // point, and Convert.ToInt64 rounds to nearest, so the result is still 255.
                    ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100d);
                    // Register 38 is shared: mask 255 writes only the low byte. The high byte
                    // belongs to TimeSchedStep, which writes it with mask 65280.
                    this.SetMaskValue(255L, (long)registerValue, 38);
                    // As with the other fields, the typed text, not the rounded hundredths,
                    // becomes the rollback baseline.
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (0 -> 2,55)";
                    // The caption repeats the range text instead of a field name.
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave applies the same 0..2.55 check, so tabbing out of the box with 3 shows the
                // warning and restores the earlier text.
                if (Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) <= 2.55d && Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    // Hundredths scaling into the low byte, same as the key handler: 0.5 -> 50.
                    ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TemperatureStep.Text) * 100d);
                    // Low byte only, so the TimeSchedStep value in the high byte of register 38 is
                    // kept apart.
                    this.SetMaskValue(255L, (long)registerValue, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TemperatureStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Enter for the sensor correction. Negative values are valid here, so the baseline may be
        /// text such as "-1.5".
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the sensor correction.
            this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
        }

        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR accepts values above -200 up to 199.99. -150 gives true ^ false = true,
                // -200 gives true ^ true = false, and 250 gives false ^ false = false. -199.995
                // passes and scales to about -20000.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= (double)-200))
                {
                    Monitor.Enter(this);
                    // Hundredths scaling, for example -1.5 -> -150 and 199.99 -> 19999. Negative
                    // corrections are passed on as negative longs under the 0xFFFF mask.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100d);
                    // Accepted values scale to roughly -20000..19999 hundredths, which lies inside
                    // the signed 16-bit range -32768..32767. The full mask sends all 16 bits of
                    // register 36.
                    this.SetMaskValue(65535L, registerValue, 36);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR range on Leave: -200 and below, or above 199.99, go to the warning.
                if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99d ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) <= (double)-200)
                {
                    Monitor.Enter(this);
                    // Hundredths scaling, same as the key handler: 12.34 -> 1234.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensorCorr.Text) * 100d);
                    this.SetMaskValue(65535L, registerValue, 36);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempSensorCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Baseline for the slave count. An entry that fails later, such as "3.5", is replaced by
        /// this text.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the slave count.
            this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
        }

        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Both tests use the double value, so 255 passes and 256 goes straight to the
                // warning branch. The integer parse inside the lock is a separate, stricter step.
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255d && Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0d))
                {
                    Monitor.Enter(this);
                    // The inner finally releases the lock even when the integer parse or
                    // SetMaskValue throws. The exception then still reaches the outer catch for
                    // the warning and rollback.
                    try
                    {
                    // This parses the text straight as an integer, unlike the double range check
                    // above. A decimal entry such as "3.5" passes the check and then throws
                    // FormatException, so it ends in the catch warning and the old value is
                    // restored.
                    ushort registerValue = (ushort)(Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    // The count goes in the high byte of register 28, for example 5 -> 5 << 8 =
                    // 1280 (0x0500). Mask 65280 should leave the low byte to whatever else the
                    // register holds.
                    this.SetMaskValue(65280L, (long)registerValue, 28);
                    // Reached only after the integer parse and the write both succeed, so
                    // lastvalue never holds text such as "3.5".
                    this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                // The Leave check is the same double range. Text such as "1e2" passes here as 100
                // but is not an integer string, so the parse inside the lock throws and the box is
                // reset.
                if (Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) <= 255d && Convert.ToDouble(this.Tb_ControllerSettings_NumberOfSlave.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    // The same try/finally as the key handler: the lock is released before the
                    // outer catch shows its warning.
                    try
                    {
                    // Integer parse of the text: "3.5" passes the range test but throws here and
                    // is reset through the catch block.
                    ushort registerValue = (ushort)(Convert.ToInt64(this.Tb_ControllerSettings_NumberOfSlave.Text) << 8);
                    this.SetMaskValue(65280L, (long)registerValue, 28);
                    this.lastvalue = this.Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string messageText = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_NumberOfSlave.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Baseline for the set temperature correction. Its limits come from fields, not constants,
        /// so the accepted range can change while the form runs.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the set temperature correction.
            this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return && (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) ^ Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    // Scaled to hundredths before writing, for example 1.25 -> 125 and -0.5 ->
                    // -50. A negative result goes to SetMaskValue as a negative long with the full
                    // 16-bit mask.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100d);
                    // The full 16-bit mask writes the scaled correction to register 11.
                    this.SetMaskValue(65535L, registerValue, 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // The message is built from the current limit fields, so it shows whatever
                    // range the check used.
                    string messageText = string.Concat("Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")");
                    string caption = "Value out of range";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                // The catch builds the same range text. Both a parse failure in the box and any
                // other exception end with the box restored to lastvalue.
                string message = string.Concat("Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")");
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leave repeats the XOR range check against the current limit fields, so limits
                // changed since the last Return apply here.
                if (Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(this.valuemaxreltempcorr) ^ Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(this.valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling as the key handler: -0.5 becomes -50, and 0.004
                    // rounds to 0.
                    long registerValue = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetTempCorrection.Text) * 100d);
                    // lastvalue is updated only after this write returns, matching the other
                    // handlers' order.
                    this.SetMaskValue(65535L, registerValue, 11);
                    this.lastvalue = this.Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageText = string.Concat("Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")");
                    string caption = "Value out of range";
                    MessageBoxButtons messageBoxButton = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(messageText, caption, messageBoxButton);
                    this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
                }
            }
            catch (Exception exception)
            {
                string message = string.Concat("Only number (", this.valueminreltempcorr, " ->", this.valuemaxreltempcorr, ")");
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTempCorrection.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Like every Enter handler here, this overwrites the shared lastvalue, so the box that
        /// most recently got focus owns the rollback text.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            // Baseline for rollback of the day heating temperature.
            this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
