using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;


namespace Caldelio
{
    public partial class Form_id_0506_fw_0105 : Form
    {
        /// <summary>
        /// Handles keys in the super long push time box; only Return triggers validation. The
        /// accepted range 0 to 25.5 is stored in tenths, giving 0 to 255, which is placed in the
        /// high byte of the value for index 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Every other key falls through to the empty else, so typing changes only the text
                // and nothing is written until Return is pressed or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // any other code that locks this same form instance cannot run between
                        // them.
                        Monitor.Enter(this);
                        UInt16 value;
                        // Example: "12.3" gives 12.3 * 10 = 123, and 123 << 8 = 31488 (0x7B00).
                        // The largest accepted value, 25.5, gives 255 << 8 = 65280, which still
                        // fits in UInt16. Convert.ToInt64 rounds to the nearest integer, with ties
                        // going to the even neighbour.
                        value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // The 0xFF00 mask matches the shifted value, which only occupies the upper
                        // eight bits.
                        SetMaskValue(0xFF00, value, 43);
                        // Records the accepted text, so a later rejection in this box restores the
                        // value that was just written, not the one saved on Enter.
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 25,5)";
                        caption = "Super long push time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text held before the edit or after the last successful
                        // write. lastvalue is a single field shared by all boxes, so it is only
                        // correct for the box that was entered most recently.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
                else
                { }

            }
            catch (Exception)
            {
                // Reached when the try block throws anywhere, for example on empty or non-numeric
                // text. The user sees the same message as for an out-of-range value, and the box
                // is reverted the same way.
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 25,5)";
                caption = "Super long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the Return-key validation and write when focus leaves the box. It does not check
        /// whether the text changed, so a value already confirmed with Return is validated and
        /// written again when the user tabs away.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Uses the same inclusive 0 to 25.5 check as the KeyDown path, so both ways of
                // committing accept exactly the same input.
                if ((Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) & (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 value;
                    value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, value, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else {
                    message = "Only number (0 -> 25,5)";
                    caption = "Super long push time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 25,5)";
                caption = "Super long push time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text shown on focus so that a rejected P band edit can be undone.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }
        /// <summary>
        /// P band is entered with one decimal and sent as a full 16-bit word in tenths to index 26.
        /// The upper limit of 6553.5 is the largest number whose tenths, 65535, fit in 16 bits.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive range 0 to 6553.5; both comparisons are always evaluated because
                    // the non-short-circuit & is used, but the result is the same as a logical
                    // and.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        Int64 value;
                        // Example: "100.5" gives 1005. "0.25" gives 2.5, and Convert.ToInt64
                        // rounds that tie to the even value 2, so the stored value is 0.2.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text)*10);
                        // Mask 0xFFFF covers the whole word, so the scaled value is passed
                        // unshifted.
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 6553,5)";
                        caption = "P band";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                // The same message box and revert as the out-of-range branch, reached on parse
                // failures or any other exception in the try block.
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 65535)";
                caption = "P band";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same validation, scaling and write as the Return path, run when focus moves away; it
        /// always writes when the text is valid.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 6553,5)";
                    caption = "P band";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 65535)";
                caption = "P band";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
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
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    // Fractional input such as 12.6 passes this check because it is compared as a
                    // double; rounding happens on the next conversion.
                    if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        Int64 value;
                        // Convert.ToInt64 rounds to the nearest integer: "12.6" becomes 13, and
                        // "12.5" becomes 12 because the tie goes to the even neighbour.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        message = "Only number (0 -> 65535)";
                        caption = "I const";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 65535)";
                caption = "I const";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // Same inclusive 0 to 65535 bounds as the Return path.
                if ((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0))
                {
                    Monitor.Enter(this);
                    Int64 value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 65535)";
                    caption = "I const";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 65535)";
                caption = "I const";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the time schedule step text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        /// <summary>
        /// Time schedule step is an integer 0 to 255 stored in the high byte of index 38. The
        /// temperature step handlers below store their value in the low byte of the same index with
        /// the mask 0x00FF.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        UInt16 value;
                        // Example: "10" becomes 10 << 8 = 2560 (0x0A00). "254.6" rounds to 255 and
                        // gives 65280, the largest value that can appear here.
                        value = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                        // Mask 0xFF00 together with the high-byte value leaves the low byte, where
                        // the temperature step lives, out of this call's mask.
                        SetMaskValue(0xFF00, value, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 255)";
                        caption = "Time sched. step";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Time sched. step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart: same 0 to 255 check and the same high-byte write to index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 value;
                    value = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                    SetMaskValue(0xFF00, value, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 255)";
                    caption = "Time sched. step";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Time sched. step";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the edit return time text on focus.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        /// <summary>
        /// Edit return time is written as a whole number in the high byte of index 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value only when exactly one side is true. For 0 < x <= 255
                    // the left side is true and the right side is false, so the value is accepted.
                    // For x <= 0 both sides are true, and for x > 255 both are false, so those are
                    // rejected. Example: "0" is refused, while "0.3" is accepted and rounds to 0
                    // on the next line.
                    if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255)  ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        UInt16 value;
                        // Example: "30" becomes 30 << 8 = 7680 (0x1E00).
                        value = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                        SetMaskValue(0xFF00, value, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (0 -> 255)";
                        caption = "Edit return time";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Edit return time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart of the edit return time KeyDown handler, with the same XOR check and
        /// the same write to index 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // The same exclusive-lower, inclusive-upper bounds as the Return path: accepted
                // values are greater than 0 and at most 255.
                if ((Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255) ^ (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    UInt16 value;
                    value = Convert.ToUInt16((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                    SetMaskValue(0xFF00, value, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 255)";
                    caption = "Edit return time";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Edit return time";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the temperature step text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        /// <summary>
        /// Temperature step is entered in hundredths from 0 to 2.55, which scales to 0 to 255 and
        /// fits in the low byte of index 38, next to the time schedule step in the high byte.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        UInt16 value;
                        // Example: "1.5" gives 150 (0x0096). "0.125" gives 12.5, and
                        // Convert.ToInt64 rounds that tie to 12. The value is not shifted, because
                        // this field occupies the low byte.
                        value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // Mask 0x00FF covers only the low byte, the counterpart of the 0xFF00 mask
                        // the time schedule step uses for the same index 38.
                        SetMaskValue(0x00FF, value, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        message = "Only number (0 -> 2,55)";
                        caption = "Only number (0 -> 2,55)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 2,55)";
                caption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }

        }
        /// <summary>
        /// Leave counterpart: same 0 to 2.55 check and the same low-byte write to index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55) & (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    UInt16 value;
                    value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    SetMaskValue(0x00FF, value, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (0 -> 2,55)";
                    caption = "Only number (0 -> 2,55)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 2,55)";
                caption = "Only number (0 -> 2,55)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the temperature sensor correction text on focus.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// The temperature sensor correction is a signed value in hundredths, written as a full
        /// word to index 36. It is the only field in this group whose accepted range includes
        /// negative numbers.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    // XOR as in the edit return time check: accepted when -200 < x <= 199.99. At x
                    // = -200 or below, both sides are true and the value is rejected; above 199.99
                    // both sides are false and it is also rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value;
                        // Example: "1.25" gives 125 and "-1.25" gives -125. The value stays a
                        // signed Int64 when it is handed to SetMaskValue with mask 0xFFFF.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0xFFFF, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        message = "Only number (-199,99 -> +199,99)";
                        caption = "Only number (-199,99 -> +199,99)";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (-199,99 -> +199,99)";
                caption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart with the same signed range, the same scaling by 100 and the same write
        /// to index 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (-199,99 -> +199,99)";
                    caption = "Only number (-199,99 -> +199,99)";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (-199,99 -> +199,99)";
                caption = "Only number (-199,99 -> +199,99)";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the slave number text on focus.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }
        /// <summary>
        /// Number of slave is an integer 0 to 255 placed in the high byte of index 28. Unlike the
        /// other handlers, the write here is wrapped in try/finally.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                    {
                        // The finally block below releases the monitor even when the parse or
                        // SetMaskValue throws. Only after that does the exception reach the outer
                        // catch and revert the text.
                        Monitor.Enter(this);
                        try
                        {
                        UInt16 value;
                        // The text is parsed directly with Convert.ToInt64 rather than through a
                        // double. "3.5" passes the range check above but throws a FormatException
                        // here, so only integer text is written. Example: "5" gives 5 << 8 = 1280
                        // (0x0500).
                        value = Convert.ToUInt16((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                        // High-byte write with mask 0xFF00, the same layout as the other one-byte
                        // fields.
                        SetMaskValue(0xFF00, value, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        message = "Only number (0 -> 255)";
                        caption = "Number of slave";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Number of slave";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }

        }
        /// <summary>
        /// Leave counterpart, with the same integer-only parse and try/finally around the lock.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if ((Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    UInt16 value;
                    // The same direct integer parse as the Return path. Fractional text throws and
                    // is reverted by the outer catch after the finally releases the lock.
                    value = Convert.ToUInt16((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                    SetMaskValue(0xFF00, value, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    message = "Only number (0 -> 255)";
                    caption = "Number of slave";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (0 -> 255)";
                caption = "Number of slave";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }

        }
        /// <summary>
        /// Captures the temperature correction text on focus.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// The temperature correction limits come from the fields valuemaxreltempcorr and
        /// valueminreltempcorr instead of constants. The value is written in hundredths as a full
        /// word to index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                if (e.KeyCode == Keys.Return)
                {
                    // When min <= max, the XOR accepts min <= x <= max. Example with min -5 and
                    // max 5: x = -5 gives true ^ false, so it is accepted; x = -6 gives true ^
                    // true and x = 6 gives false ^ false, so both are rejected. The limit fields
                    // are converted on every call, so an unparsable limit also throws into the
                    // catch.
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                    {
                        Monitor.Enter(this);
                        Int64 value;
                        // Example: "2.35" gives 235, and "-0.5" gives -50.
                        value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, value, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // The message is built from the current limit fields, so it always shows
                        // the bounds that were actually checked.
                        message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        caption = "Value out of range";
                        buttons = MessageBoxButtons.OK;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
                else
                { }
            }
            catch (Exception)
            {
                // Any exception, including a failed conversion of the limit fields, shows the
                // range message and restores lastvalue.
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                caption = "Value out of range";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart, with the same field-based limits and the same write to index 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                // The same XOR range test against valuemaxreltempcorr and valueminreltempcorr as
                // the Return path.
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) ^ (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    Int64 value;
                    value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, value, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    caption = "Value out of range";
                    buttons = MessageBoxButtons.OK;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message;
                string caption;
                MessageBoxButtons buttons;
                DialogResult result;
                message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                caption = "Value out of range";
                buttons = MessageBoxButtons.OK;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Captures the day heating temperature text on focus, into the same shared lastvalue field
        /// used by all the boxes above.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }
    }
}
